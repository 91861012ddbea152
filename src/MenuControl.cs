/*
 * Base for menu controls; the owning screen sets the GUI matrix from Alignment before Draw, and
 * Show and Hide do nothing by default.
 */
using UnityEngine;

/// Supporting base class for GUI controls.
public abstract class MenuControl : MonoBehaviour
{
	public MenuAlignment Alignment;

	protected Menu Menu
	{
		get { return global::Menu.Instance; }
	}

    public abstract void Draw();

    public virtual void Show()
    {

    }

    public virtual void Hide()
    {

    }
}
