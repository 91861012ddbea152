/*
 * A named group of controls drawn only while Active, tinted with the parent menu's accent color.
 * Awake collects the MenuControl components beneath it once, so controls added later are not
 * drawn; Show and Hide set Active and forward to each collected control.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuScreen : MonoBehaviour
{
    private Menu Menu;

    public bool Active;

    [HideInInspector]
    public List<MenuControl> Controls;

    private void Awake()
    {
        // The screen must sit directly under the Menu object, since the accent color is read from
        // it.
        Menu = transform.parent.GetComponent<Menu>();

        Controls = new List<MenuControl>(
            transform.GetComponentsInChildren<MenuControl>());
    }

    private void Start()
    {
    }

    void Update()
    {
    }

    private void OnGUI()
    {
        if (!Active)
        {
            return;
        }

        Color previous = GUI.color;
        GUI.color = Menu.Accent;

        foreach (MenuControl control in Controls)
        {
            if (!control.enabled)
            {
                continue;
            }

            // The matrix is set per control because neighboring controls may align to different
            // screen edges.
            global::Menu.SetMatrix(control.Alignment);
            control.Draw();
        }

        GUI.color = previous;
    }

    public void Show()
    {
        Active = true;
        
        foreach (MenuControl control in Controls)
        {
            control.Show();
        }
    }

    public void Hide()
    {
        Active = false;
        
        foreach (MenuControl control in Controls)
        {
            control.Hide();
        }
    }
}
