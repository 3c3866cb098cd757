/*
 * A plain value type that groups an integer id with four integer fields X, Y, W and H.
 */
namespace KP {
    internal struct one_piece {
        public int id;
        public int X;
        public int Y;
        public int W;
        public int H;
    }
}
