namespace LanbeVio
{
    public enum PanelType
    {
        GAME
    }

    public enum PopupType
    {
        STAGE_RESULT,
        CONTINUE,
        BEST_RESULT,
        MENU
    }
}
