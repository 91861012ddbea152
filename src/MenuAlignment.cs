/// Where a control's GUI matrix pins the virtual layout on the screen; see Menu.SetMatrix.
public enum MenuAlignment
{
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
    TopRight
}
