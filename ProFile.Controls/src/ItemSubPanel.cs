/*
 * Paints a 90x113 transparent tile for one profile icon: an optional MouOn or PitchOn backdrop
 * taken from the owning ProfilesForm, then the icon, then its display name centred below.
 * Assigning SubState calls Refresh, so a state change repaints at once.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ProFile.Controls
{
	public class ItemSubPanel : Panel
	{
		
		ProfilesForm.ProfileIcon _ProfileIconR;
		public ProfilesForm.ProfileIcon ProfileIconR
		{
			get { return _ProfileIconR;  }
			set { _ProfileIconR = value; }
		}
		public SubState SubState
		{
			get { return this._SubState; }
			set { this._SubState = value; Refresh(); }
		}
		/// <summary>
		/// Starts as MouLeave, which draws no backdrop.
		/// </summary>
		SubState _SubState = SubState.MouLeave;

		public ItemSubPanel(ProfilesForm.ProfileIcon ProfileIcon)
		{
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.Width = 90;
			this.Height = 113;
			this.BackColor = Color.Transparent;


			ProfileIconR = ProfileIcon;
			// Tag carries the icon's Id.
			this.Tag = ProfileIconR.Id;
			this.Paint += ItemSubPanel_Paint;
		}

		void ItemSubPanel_Paint(object sender, PaintEventArgs e)
		{
			// The panel must sit two levels inside a ProfilesForm, or this cast throws.
			ProfilesForm form = (ProfilesForm)this.Parent.Parent;
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			if (SubState == ProFile.Controls.SubState.MouOn)
				e.Graphics.DrawImage(form.MouOn, new Rectangle(5, 4, 90, 113), 0, 0, 90, 113, GraphicsUnit.Pixel);
			if (SubState == ProFile.Controls.SubState.PitchOn)
				e.Graphics.DrawImage(form.PitchOn, new Rectangle(5, 4, 90, 113), 0, 0, 90, 113, GraphicsUnit.Pixel);

			// Copies only the image's top-left 74x74 pixels, unscaled, so the icon ends at y=82,
			// above the name.
			e.Graphics.DrawImage(ProfileIconR.Image, new Rectangle(8,8,74,74),0,0,74,74,GraphicsUnit.Pixel);


			Graphics g = this.CreateGraphics();
			Brush brush = new SolidBrush(Color.Black);
			Font font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			SizeF textSize = g.MeasureString(ProfileIconR.DisplayName, font);
			g.Dispose();
			// Centres the name: text 50 wide gives x=(90-50)/2=20.
			e.Graphics.DrawString(ProfileIconR.DisplayName, font, brush, new Point((this.Width-(int)textSize.Width)/2,92));
			brush.Dispose();
			font.Dispose();
		}

	}
	
}
