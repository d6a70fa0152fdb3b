/*
 * A white PictureBox that hosts one control, keeps it sized to fill the box on every resize, and
 * shows or hides itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
 
namespace Trading
{
	public class AnimationControl : PictureBox
	{
		Control control;
 
		public AnimationControl(Control control)
		{
			BackColor = Color.White;
			SizeMode = PictureBoxSizeMode.CenterImage;
			this.control = control;
			Controls.Add(control);
		}
 
		public void ShowAnimation(bool anim)
		{
			// True hides the box; false raises it above its siblings and shows it.
			if (anim) {
				Visible = false;
				return;
			}
			BringToFront();
			Visible = true;
		}
 
		protected override void OnResize(EventArgs e) 
		{
			base.OnResize(e);
			control.SetBounds(0, 0, Width, Height);
		}
	}
}
