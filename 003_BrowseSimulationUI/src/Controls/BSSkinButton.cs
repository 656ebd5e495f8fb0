/*
 * A SkinButton subclass whose constructor sets one shared look: silver face, white under the
 * mouse, silver when pressed, gray border and transparent background. Panels that use it set their
 * own location and size.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace BrowseSimulation.UI.Controls
{
	public class BSSkinButton : SkinButton
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BSSkinButton()
		{
			this.BackColor = Color.Transparent;
			this.BaseColor = Color.Silver;
			this.BorderColor = Color.Gray;
			this.ControlState = ControlState.Normal;
			this.DownBaseColor = Color.Silver;
			this.Location = new System.Drawing.Point(66, 157);
			this.MouseBaseColor = Color.White;
			this.UseVisualStyleBackColor = false;
		}
	}
}
