/*
 * Turns a LinkLabel's text aquamarine on hover and restores the constructor's colour on leave;
 * sender must be a LinkLabel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Gui
{
	public class LinkLabelHighlighting
	{
		private Color _initialColor;
		
		public LinkLabelHighlighting(Color initialColor)
		{
			_initialColor = initialColor;
		}

		public void HandleMouseHover(System.Object sender)
		{
			LinkLabel label = (LinkLabel)sender;	

			label.ForeColor = Color.Aquamarine;

		}
		
		public void HandleMouseLeave(System.Object sender)
		{
			((LinkLabel)sender).ForeColor = _initialColor;
		}
	}
}
