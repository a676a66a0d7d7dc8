/*
 * Pixel sizes and fixed row positions for the game table. GUIObjects lays panels out left to right
 * against DEFAULT_FORM_WIDTH, and each row sits at one of the Y values here, from top to bottom.
 */
namespace GameGUI
{
    public static class GUIConst
    {
        public const int DEFAULT_FORM_WIDTH = 1024;
        public const int DEFAULT_FORM_HEIGHT = 768;
        /// <summary>
        /// Each overlapped card shows a strip this wide, so a hand panel is CARD_WIDTH plus one
        /// offset per card. The small values play the same role for meld cards.
        /// </summary>
        public const int CARD_OFFSET = 16;
        public const int CARD_WIDTH = 71;
        public const int CARD_HEIGHT = 96;
        public const float TEXT_SIZE = 12F;
        public const int SMALL_CARD_OFFSET = 8;
        public const int SMALL_CARD_WIDTH = 36;
        public const int SMALL_CARD_HEIGHT = 48;
        public const int ONE_CARD_SIZE = 1;
        public const int MINIMAL_OFFSET = 80;
        public const int HAND_POSITION_Y = 80;
        /// <summary>
        /// The label row sits 12 below the hand row: HAND_POSITION_Y + CARD_HEIGHT + 12 = 80 + 96
        /// + 12 = 188. PLAYER_TEXT_POSITION_Y follows it: 488 + 96 + 12 = 596.
        /// </summary>
        public const int PLAYERS_TEXT_POSITION_Y = 188;
        public const int MELD_POSITION_Y = 248;
        public const int DECK_POSITION_Y = 344;
        public const int PLAYER_POSITION_Y = 488;
        public const int PLAYER_TEXT_POSITION_Y = 596;
    }
}
