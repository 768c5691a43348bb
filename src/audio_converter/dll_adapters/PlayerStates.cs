/*
 * Names integer player state codes, from -1 for unknown through 11 for closed, as static fields.
 */
namespace Media
{
    public class PlayerStates
    {
        public PlayerStates() { }

        public static int Unknown = -1;
        public static int Idle = 0;
        public static int Opening = 1;
        public static int Opened = 2;
        public static int Playing = 3;
        public static int Paused = 4;
        public static int Stopped = 5;
        public static int Completed = 6;
        public static int Seeking = 7;
        public static int Buffering = 8;
        public static int Failed = 9;
        public static int Closing = 10;
        public static int Closed = 11;
    }
}
