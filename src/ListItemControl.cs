/*
 * Holds references to one list row's child controls, filled in by ListControlMountFactory when the
 * row is created.
 */
using Common._3dpControl;
using UnityButton;
using UnityEngine;
using UnityText;
using ImageControl;

namespace ListControl
{
    public class ListItemControl : Common._3dpControl.Control
    {
        public ImageControl.ImageControl Head;
        public ImageControl.ImageControl Icon;
        public UnityText.UnityText ContentText;
        public UnityText.UnityText TitleText;
        public UnityButton.UnityButton Button;
    }
}
