namespace DalneVia.widget
{
    /// <summary>
    /// Left menu of the settings window; drawn like the main window's menu. The designer sets the
    /// left alignment, fixed size and ItemSize (45, 115).
    /// </summary>
    public class Widget_SetUpTabControl : Widget_TabControl
    {
    }
}
