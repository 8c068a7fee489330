/*
 * Tints this object's Text with ClickColor while it is pressed and with DefaultColor on release.
 * The Text is looked up in Start, so the pointer methods rely on Start having run first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TextMenuColor : MonoBehaviour
{
    public new virtual void Start()
    {
        ThisText = (Text)GetComponent(typeof(Text));
    }

    public virtual void OnPointerDown()
    {
        ThisText.color = ClickColor;
    }

    public virtual void OnPointerUp()
    {
        ThisText.color = DefaultColor;
    }

    public Color DefaultColor = default;

    public Color ClickColor = default;

    public Text ThisText = default;

    public virtual void Main()
    {
    }
}
