namespace ProFile.Controls
{
    /// <summary>
    /// 上位菜单项(ItemPanel)的鼠标状态
    /// </summary>
    public enum State
    {
        MouseLeave,
        MouseEnter,
        MouseDown
    }

    /// <summary>
    /// Sub菜单图标(ItemSubPanel)的状态: MouOn 画 ProfilesForm.MouOn, PitchOn 画 ProfilesForm.PitchOn
    /// </summary>
    public enum SubState
    {
        MouLeave,
        MouOn,
        PitchOn
    }
}
