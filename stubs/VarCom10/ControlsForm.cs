// Stand-in for the maker's VarCom10 library: document-level controls (tool bar, company combo box, help button, frame base, shared image list).
namespace VarCom10
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>Tool bar of a document; knows which of its buttons the mouse is pressing.</summary>
	public class TVToolBar : ToolStrip
	{
		private List<string> mLicensedButtons;
		private string mPressedButton;

		public List<string> LicensedButtons
		{
			get { return mLicensedButtons; }
			set { mLicensedButtons = value; }
		}

		/// <summary>True while the named button is pressed with the mouse (also during its click handlers).</summary>
		public bool IsButtonPressed(string name)
		{
			// not ToolStripItem.Pressed: under Mono it stays set on a button its own click disabled (Back)
			return name != null && name == mPressedButton;
		}

		protected override void OnMouseDown(MouseEventArgs mea)
		{
			ToolStripItem item = GetItemAt(mea.Location);
			mPressedButton = item != null ? item.Name : null;
			base.OnMouseDown(mea);
		}

		protected override void OnMouseUp(MouseEventArgs mea)
		{
			try
			{
				base.OnMouseUp(mea);
			}
			finally
			{
				mPressedButton = null;
			}
		}
	}

	/// <summary>Company selection in a document's tool bar.</summary>
	public class TVCompanyComboBox : ToolStripComboBox
	{
		public TVCompanyComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}

	/// <summary>Small "?" button that names the help file and page of its document.</summary>
	public class TVHelpInfo : Control
	{
		private string mHelpFile;
		private string mHelpPage;
		private BorderStyle mBorderStyle = BorderStyle.None;
		private ToolTip mToolTip = new ToolTip();

		public TVHelpInfo()
		{
			Size = new Size(26, 26);
			Cursor = Cursors.Hand;
		}

		public TVHelpInfo(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public string HelpFile
		{
			get { return mHelpFile; }
			set { mHelpFile = value; UpdateToolTip(); }
		}

		public string HelpPage
		{
			get { return mHelpPage; }
			set { mHelpPage = value; UpdateToolTip(); }
		}

		public BorderStyle BorderStyle
		{
			get { return mBorderStyle; }
			set { mBorderStyle = value; Invalidate(); }
		}

		private void UpdateToolTip()
		{
			mToolTip.SetToolTip(this, "Help: " + mHelpFile + " / " + mHelpPage);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BackgroundImage == null)
				TextRenderer.DrawText(e.Graphics, "?", new Font(Font, FontStyle.Bold), ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			if (mBorderStyle != BorderStyle.None)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			MessageBox.Show("Help file: " + mHelpFile + "\nPage: " + mHelpPage, "Help");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mToolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Base of the frames (UserControls) shown on a document's pages.</summary>
	public class ImageListUserControl : UserControl
	{
	}

	/// <summary>The maker's shared image lists: one set of images for all documents, copied into a document's own ImageList.</summary>
	public class SharedImageList1 : ForwardSoftware.Windows.Forms.SharedImageLists.SharedImageList
	{
		private static SharedImageList1 sShared;
		private ImageList mBaseImageListSmall;

		public SharedImageList1()
		{
		}

		public SharedImageList1(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public ImageList BaseImageListSmall
		{
			get
			{
				if (mBaseImageListSmall == null)
					mBaseImageListSmall = CreateImageList(128);
				return mBaseImageListSmall;
			}
		}

		public override ForwardSoftware.Windows.Forms.SharedImageLists.SharedImageList GetSharedImageLists()
		{
			if (sShared == null)
				sShared = new SharedImageList1();
			return sShared;
		}
	}
}

namespace ForwardSoftware.Windows.Forms.SharedImageLists
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>Base of the shared image lists.</summary>
	public abstract class SharedImageList : Component
	{
		public abstract SharedImageList GetSharedImageLists();

		/// <summary>A new ImageList (owned by container) holding the images of source.</summary>
		public ImageList NewImageList(IContainer container, ImageList source)
		{
			ImageList list = container != null ? new ImageList(container) : new ImageList();
			list.ColorDepth = ColorDepth.Depth32Bit;
			list.ImageSize = source.ImageSize;
			foreach (Image image in source.Images)
				list.Images.Add(image);
			return list;
		}

		/// <summary>Plain 16x16 glyphs (a coloured dot per index) standing in for the maker's icon set.</summary>
		protected static ImageList CreateImageList(int count)
		{
			ImageList list = new ImageList();
			list.ColorDepth = ColorDepth.Depth32Bit;
			list.ImageSize = new Size(16, 16);
			for (int i = 0; i < count; i++)
			{
				Bitmap bitmap = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(bitmap))
				using (Brush brush = new SolidBrush(Color.FromArgb(60 + (i * 53) % 160, 60 + (i * 97) % 160, 60 + (i * 31) % 160)))
				{
					g.Clear(Color.Transparent);
					g.FillEllipse(brush, 3, 3, 10, 10);
				}
				list.Images.Add(bitmap);
			}
			return list;
		}
	}
}
