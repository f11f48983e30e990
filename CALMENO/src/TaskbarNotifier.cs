/*
 * Shows a borderless, always-on-top popup that slides up from near the bottom-right corner of the
 * screen's working area, stays for a while and then slides back down. A constructor picks a
 * NotificationType and stores its raw strings and picture. Appear then turns them into the title,
 * content and extra lines, works out the slide steps and starts the timer. OnTimer moves
 * taskbarState through appearing, visible and disappearing, and hovering the mouse can hold the
 * popup up or bring it back. Painting builds the background, a three-frame close button and the
 * text for the current type in an offscreen bitmap, and the window's shape is cut from the
 * background's magenta pixels.
 */
using System;

namespace CALMENO
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using PelbeRix;
    using CALMENO.Properties;

	/// <summary>
	/// A Form used as a self-animating toast; one instance is built per message and is driven by
	/// its own Windows Forms timer, so OnTimer, the mouse handlers and painting all run on the UI
	/// thread.
	/// </summary>
	public class TaskbarNotifier : Form
	{
		/// <summary>
		/// The animation cycle is hidden, appearing, visible, disappearing and back to hidden;
		/// Appear and OnTimer are the only places that move it forward, and Hide is the only place
		/// that returns it to hidden.
		/// </summary>
		public enum TaskbarStates : int
		{
			hidden = 0,
			appearing = 1,
			visible = 2,
			disappearing = 3
		}
		/// <summary>
		/// Chooses both the text that Appear builds and the icon and layout that DrawText paints;
		/// each constructor fixes one value, except the (string, NotificationType) constructor,
		/// which takes it from the caller.
		/// </summary>
		public enum NotificationType : int
		{
			DownloadDone = 0,
			UpdateFound = 1,
			NewSeries = 2,
			TorrentFound = 3,
		 	NewEpisode = 4,
			NewEpisodeNow = 5,
			ErrorMessage = 6,
            Downloading = 7,
            // The downloader's names for its started and finished popups.
            Notification = Downloading,
            /// <summary>
            /// Shares the value 0 with DownloadDone, so a notifier created with Undefined paints
            /// and appears exactly like a finished download.
            /// </summary>
            Undefined = DownloadDone
		}
		
		#region Variables
		// Taskbar move and size states
		protected TaskbarStates					taskbarState;

		/// <summary>
		/// Target passed to ReflectionEdit.LoadMethod together with the name RemoveNotifier when
		/// the slide-out ends; it stays null unless SetMainForm is called.
		/// </summary>
		private object						mainForm;
		/// <summary>
		/// Public, but Appear reads only the fields that the matching constructor filled, so
		/// changing this after construction can select a layout whose strings were never set.
		/// </summary>
		public NotificationType notifyType;
        /// <summary>
        /// Picture handed to a constructor; Appear copies it into showPic only for NewEpisode,
        /// NewEpisodeNow and TorrentFound, which replaces the NoImage default, with null if none
        /// was given.
        /// </summary>
        private Image ShowPic;
		private string					strTitle;
        private string                  strEpName;
		private string                  airTime;
        private string                  network;
		/// <summary>
		/// Holds the content line for DownloadDone and Downloading, and the error text for
		/// ErrorMessage, despite its name.
		/// </summary>
		private string					torrentName;
		/// <summary>
		/// Sets the form's size, its clipped shape and the full height that the appearing slide
		/// grows to; OnTimer, Appear and OnPaintBackground all read it, so it must be set before
		/// Appear runs.
		/// </summary>
		protected Bitmap				BackgroundBitmap;
		/// <summary>
		/// Holds three equal-width frames side by side: normal, hover and pressed, in that order
		/// from the left.
		/// </summary>
		protected Bitmap				CloseBitmap;
		protected Point					CloseBitmapLocation;
		protected Size					CloseBitmapSize;
		
		/// <summary>
		/// Hit areas derived by CalculateMouseRectangles from the measured text; OnMouseMove tests
		/// against these, and RealContentRectangle is also where the etched selection border is
		/// drawn.
		/// </summary>
		protected Rectangle				RealTitleRectangle;
		protected Rectangle				RealContentRectangle;
		protected Rectangle				RealDesRectangle;
		/// <summary>
		/// Layout boxes in client pixels of the background bitmap; DrawText draws into
		/// TitleRectangle, ContentRectangle, Line3Rectangle and Line4Rectangle, and Appear replaces
		/// some of them for certain types.
		/// </summary>
		public Rectangle				DesRectangle = new Rectangle(10, 117, 230, 49);
		public Rectangle				TitleRectangle = new Rectangle(8, 4, 220, 20);
		public Rectangle				ContentRectangle = new Rectangle(110, 32, 130, 30);
        /// <summary>
        /// Third and fourth text lines, used only by the show and torrent layouts; Line3Rectangle
        /// is made taller by Appear for TorrentFound.
        /// </summary>
        public Rectangle                Line3Rectangle = new Rectangle(110, 68, 130, 15);
        public Rectangle                Line4Rectangle = new Rectangle(110, 84, 130, 15);
		public Rectangle				NumOfSeriesRectangle = new Rectangle(130, 28, 110, 68);
		
		/// <summary>
		/// Screen working area fetched in Appear; the start position, the resting position and the
		/// end of the slide-out are all measured from its right and bottom edges.
		/// </summary>
		protected Rectangle				WorkAreaRectangle;
        
		// Text displayed
		protected string				titleText;
		/// <summary>
		/// Painted text; Appear fills these from the stored constructor data, and empty or null
		/// strings are simply skipped by DrawText.
		/// </summary>
		protected string				contentText;
        protected string desText;
        protected string line3Text;
        protected string line4Text;
        
		// Animation settings
		protected int					nShowEvents;
		/// <summary>
		/// Together with nShowEvents above, these are millisecond values written to timer.Interval
		/// (slide-in tick, slide-out tick, time on screen); nIncrementShow and nIncrementHide are
		/// the pixels moved per tick.
		/// </summary>
		protected int					nHideEvents;
		protected int					nVisibleEvents;
		protected int					nIncrementShow;
		protected int					nIncrementHide;

		// Mouse handling
		protected bool					bIsMouseOverPopup;
		/// <summary>
		/// Hover state kept by the mouse handlers; OnMouseMove keeps at most one of close, content
		/// and title true at a time, and DrawText and DrawCloseButton pick fonts, colours and
		/// frames from them.
		/// </summary>
		protected bool					bIsMouseOverClose;
		protected bool					bIsMouseOverContent;
		protected bool					bIsMouseOverTitle;
		protected bool					bIsMouseDown;
		/// <summary>
		/// When set, a mouse over the popup while it slides out turns it back to appearing, so it
		/// grows to full height again.
		/// </summary>
		protected bool					bReShowOnMouseOver;
        /// <summary>
        /// Gates the hover hit tests in OnMouseMove, which in turn gate the click events; every
        /// constructor turns title and content off and leaves only the close button clickable.
        /// </summary>
        public bool TitleClickable;
		public bool						ContentClickable = true;
		public bool						CloseClickable = true;
		public bool						EnableSelectionRectangle = true;
		
		// Fonts
		protected Font					normalDesFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
        /// <summary>
        /// All text is Calibri in pixel units, so sizes stay fixed whatever the screen DPI; several
        /// types replace the title and content fonts in Appear.
        /// </summary>
        protected Font                  normalLine3Font = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
        protected Font                  normalLine4Font = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
		protected Font					hoverDesFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
		/// <summary>
		/// Normal and hover title colours are the same value, so hovering changes the title only if
		/// a caller sets a different colour.
		/// </summary>
		protected Color					normalTitleColor = Color.FromArgb(13, 139, 228);
		protected Color					hoverTitleColor = Color.FromArgb(13, 139, 228);
		protected Color					normalContentColor = Color.Silver;
		protected Color					hoverContentColor = Color.Silver;
		protected Color					normalDesColor = Color.Silver;
		protected Color					hoverDesColor = Color.White;
		protected Color					normalLine3Color = Color.FromArgb(220, 220, 220);
        protected Color                 normalLine4Color = Color.FromArgb(220, 220, 220);
		protected Font					normalTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
		protected Font					hoverTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
		protected Font					normalContentFont = new Font("Calibri", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        protected Font hoverContentFont = new Font("Calibri", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        /// <summary>
        /// When true, OnTimer's visible state stays visible for as long as the mouse is over the
        /// popup instead of starting the slide-out.
        /// </summary>
        protected bool				bKeepVisibleOnMouseOver = true;
        protected int NSnumOfShows = 0;
        /// <summary>
        /// Image actually painted for the show layouts; it keeps the NoImage resource unless Appear
        /// overwrites it from ShowPic.
        /// </summary>
        protected Image				showPic = Resources.NoImage_120x100;
		/// <summary>
		/// Field initialisers run before any constructor body, so these images are ready when the
		/// constructors call SetBackgroundBitmap and SetCloseBitmap.
		/// </summary>
		protected Image				BackImage = Resources.skin3;
		protected Image				CloseImage = Resources.NotifierClose;
		
		// Popup timer
		protected Timer					timer = new Timer();
		#endregion
		
		#region Events
		/// <summary>
		/// Raised from OnMouseUp on the element under the pointer; CloseClick fires after the popup
		/// has already been hidden.
		/// </summary>
		public event EventHandler CloseClick;
		public event EventHandler TitleClick;
		public event EventHandler ContentClick;
		#endregion
		
		#region Constructors and Destructors
		/// <summary>
		/// Builds a NewSeries popup, which needs no data because Appear supplies fixed title and
		/// content text.
		/// </summary>
		public TaskbarNotifier()
		{
			notifyType = NotificationType.NewSeries;

            FormBorderStyle = FormBorderStyle.None;	// it's a popup
			WindowState = FormWindowState.Minimized;			// invisible on start
			Show();									// needed to create the handle, won't actually appear
			base.Hide();							// will prevent from showing in ALT+TAB menu
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = false;					// we decide of the Notifier size and location
			TopMost = true;							// stay on top of the taskbar
			MaximizeBox = false;					// disable maximizing
			MinimizeBox = false;					// disable minimizing
			ControlBox = false;						// hide control box
			CloseClickable = true;
            TitleClickable = false;
            ContentClickable = false;
			EnableSelectionRectangle = false;
			KeepVisibleOnMousOver = true;			// Keep the popup displayed until
			ReShowOnMouseOver = true;				// the mouse goes away
            
            // Pure magenta in the background marks pixels that are cut out of the window shape.
            SetBackgroundBitmap(BackImage, Color.FromArgb(255, 0, 255));
			// Puts the close button's top-left at (230, 9) in client pixels, and the same pixel
			// colour is made transparent within the button image.
			SetCloseBitmap(CloseImage, Color.FromArgb(255, 0, 255), new Point(230, 9));

			// Only this constructor sets Enabled here; in the others the timer is left to the
			// StartTimer calls made by Appear and OnTimer.
			timer.Enabled = true;
            // The single Tick handler that drives the whole animation; each constructor subscribes
            // it once.
            timer.Tick += new EventHandler(OnTimer);
		}

        /// <summary>
        /// Builds a NewEpisode popup; the values are only stored here and become visible text when
        /// Appear runs.
        /// </summary>
        public TaskbarNotifier(Image showPic, string title, string epName, string AirTime, string epNetwork)
		{
			notifyType = NotificationType.NewEpisode;
			
            // Kept in ShowPic, not showPic, so the NoImage default stays until Appear copies this
            // across.
            ShowPic = showPic;
			strTitle = title;
            strEpName = epName;
            airTime = AirTime;
            network = epNetwork;

			FormBorderStyle = FormBorderStyle.None;	// it's a popup
			WindowState = FormWindowState.Minimized;			// invisible on start
			Show();									// needed to create the handle, won't actually appear
			base.Hide();							// will prevent from showing in ALT+TAB menu
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = false;					// we decide of the Notifier size and location
			TopMost = true;							// stay on top of the taskbar
			MaximizeBox = false;					// disable maximizing
			MinimizeBox = false;					// disable minimizing
			ControlBox = false;						// hide control box
			CloseClickable = true;
            TitleClickable = false;
            ContentClickable = false;
			EnableSelectionRectangle = false;
			KeepVisibleOnMousOver = true;			// Keep the popup displayed until
			ReShowOnMouseOver = true;				// the mouse goes away

			SetBackgroundBitmap(BackImage, Color.FromArgb(255, 0, 255));
			SetCloseBitmap(CloseImage, Color.FromArgb(255, 0, 255), new Point(230, 9));

			timer.Tick += new EventHandler(OnTimer);
		}

		/// <summary>
		/// Builds a TorrentFound popup; Appear shows title as the content line and epName as the
		/// third line under a fixed heading.
		/// </summary>
		public TaskbarNotifier(Image showPic, string title, string epName)
		{
			notifyType = NotificationType.TorrentFound;
			
            ShowPic = showPic;
			strTitle = title;
			strEpName = epName;
			
			FormBorderStyle = FormBorderStyle.None;	// it's a popup
			WindowState = FormWindowState.Minimized;			// invisible on start
			Show();									// needed to create the handle, won't actually appear
			base.Hide();							// will prevent from showing in ALT+TAB menu
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = false;					// we decide of the Notifier size and location
			TopMost = true;							// stay on top of the taskbar
			MaximizeBox = false;					// disable maximizing
			MinimizeBox = false;					// disable minimizing
			ControlBox = false;						// hide control box
			CloseClickable = true;
            TitleClickable = false;
            ContentClickable = false;
			EnableSelectionRectangle = false;
			KeepVisibleOnMousOver = true;			// Keep the popup displayed until
			ReShowOnMouseOver = true;				// the mouse goes away

			SetBackgroundBitmap(BackImage, Color.FromArgb(255, 0, 255));
			SetCloseBitmap(CloseImage, Color.FromArgb(255, 0, 255), new Point(230, 9));

			timer.Tick += new EventHandler(OnTimer);
		}
		
		/// <summary>
		/// Builds a popup whose layout the caller chooses, intended for DownloadDone and
		/// Downloading, where the name becomes the content line.
		/// </summary>
		public TaskbarNotifier(string TorrentName, NotificationType n)
		{
			notifyType = n;
			
			torrentName = TorrentName;
			
			FormBorderStyle = FormBorderStyle.None;	// it's a popup
			WindowState = FormWindowState.Minimized;			// invisible on start
			Show();									// needed to create the handle, won't actually appear
			base.Hide();							// will prevent from showing in ALT+TAB menu
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = false;					// we decide of the Notifier size and location
			TopMost = true;							// stay on top of the taskbar
			MaximizeBox = false;					// disable maximizing
			MinimizeBox = false;					// disable minimizing
			ControlBox = false;						// hide control box
			CloseClickable = true;
            TitleClickable = false;
            ContentClickable = false;
			EnableSelectionRectangle = false;
			KeepVisibleOnMousOver = true;			// Keep the popup displayed until
			ReShowOnMouseOver = true;				// the mouse goes away

			SetBackgroundBitmap(BackImage, Color.FromArgb(255, 0, 255));
			SetCloseBitmap(CloseImage, Color.FromArgb(255, 0, 255), new Point(230, 9));

			timer.Tick += new EventHandler(OnTimer);
		}

		/// <summary>
		/// Builds a NewEpisodeNow popup; no air time is stored because Appear writes a fixed third
		/// line.
		/// </summary>
		public TaskbarNotifier(Image showPic, string title, string epName, string epNetwork)
		{
			notifyType = NotificationType.NewEpisodeNow;
			
            ShowPic = showPic;
			strTitle = title;
            strEpName = epName;
            network = epNetwork;

			FormBorderStyle = FormBorderStyle.None;	// it's a popup
			WindowState = FormWindowState.Minimized;			// invisible on start
			Show();									// needed to create the handle, won't actually appear
			base.Hide();							// will prevent from showing in ALT+TAB menu
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = false;					// we decide of the Notifier size and location
			TopMost = true;							// stay on top of the taskbar
			MaximizeBox = false;					// disable maximizing
			MinimizeBox = false;					// disable minimizing
			ControlBox = false;						// hide control box
			CloseClickable = true;
            TitleClickable = false;
            ContentClickable = false;
			EnableSelectionRectangle = false;
			KeepVisibleOnMousOver = true;			// Keep the popup displayed until
			ReShowOnMouseOver = true;				// the mouse goes away

			SetBackgroundBitmap(BackImage, Color.FromArgb(255, 0, 255));
			SetCloseBitmap(CloseImage, Color.FromArgb(255, 0, 255), new Point(230, 9));

			timer.Tick += new EventHandler(OnTimer);
		}

		/// <summary>
		/// Builds an ErrorMessage popup with the caption as its title.
		/// </summary>
		public TaskbarNotifier(string caption, string errorMessage)
		{
			notifyType = NotificationType.ErrorMessage;
			
			strTitle = caption;
			// Stored in torrentName because Appear's ErrorMessage branch reads the content from
			// that field.
			torrentName = errorMessage;

			FormBorderStyle = FormBorderStyle.None;	// it's a popup
			WindowState = FormWindowState.Minimized;			// invisible on start
			Show();									// needed to create the handle, won't actually appear
			base.Hide();							// will prevent from showing in ALT+TAB menu
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = false;					// we decide of the Notifier size and location
			TopMost = true;							// stay on top of the taskbar
			MaximizeBox = false;					// disable maximizing
			MinimizeBox = false;					// disable minimizing
			ControlBox = false;						// hide control box
			CloseClickable = true;
            TitleClickable = false;
            ContentClickable = false;
			EnableSelectionRectangle = false;
			KeepVisibleOnMousOver = true;			// Keep the popup displayed until
			ReShowOnMouseOver = true;				// the mouse goes away

			SetBackgroundBitmap(BackImage, Color.FromArgb(255, 0, 255));
			SetCloseBitmap(CloseImage, Color.FromArgb(255, 0, 255), new Point(230, 9));

			timer.Tick += new EventHandler(OnTimer);
		}
		#endregion
		// Accessors
		public TaskbarStates TaskbarState { get { return taskbarState; } }

		/// <summary>
		/// Each setter calls Refresh, so the popup repaints at once with the new text, colour or
		/// font.
		/// </summary>
		public string TitleText { get { return titleText; } set { titleText = value; this.Refresh(); } }
		public string ContentText { get { return contentText; } set { contentText = value; this.Refresh(); } }
        public string                   DesText {get {return desText;} set {desText = value; this.Refresh();}}
		public Color NormalTitleColor { get { return normalTitleColor; } set { normalTitleColor = value; this.Refresh(); } }
		public Color HoverTitleColor { get { return hoverTitleColor; } set { hoverTitleColor = value; this.Refresh(); } }
		public Color NormalContentColor { get { return normalContentColor; } set { normalContentColor = value; this.Refresh(); } }
		public Color HoverContentColor { get { return hoverContentColor; } set { hoverContentColor = value; this.Refresh(); } }
		public Font NormalTitleFont { get { return normalTitleFont; } set { normalTitleFont = value; this.Refresh(); } }
		public Font HoverTitleFont { get { return hoverTitleFont; } set { hoverTitleFont = value; this.Refresh(); } }
		public Font NormalContentFont { get { return normalContentFont; } set { normalContentFont = value; this.Refresh(); } }
		public Font HoverContentFont { get { return hoverContentFont; } set { hoverContentFont = value; this.Refresh(); } }
		public Color NormalDesColor { get { return normalDesColor; } set { normalDesColor = value; this.Refresh(); } }
		public Color HoverDesColor { get { return hoverDesColor; } set { hoverDesColor = value; this.Refresh(); } }
		public Font NormalDesFont { get { return normalDesFont; } set { normalDesFont = value; this.Refresh(); } }
		public Font HoverDesFont { get { return hoverDesFont; } set { hoverDesFont = value; this.Refresh(); } }
		/// <summary>
		/// Plain flags with no repaint; OnTimer reads them on its next tick.
		/// </summary>
		public bool KeepVisibleOnMousOver {	get { return bKeepVisibleOnMouseOver; } set { bKeepVisibleOnMouseOver = value; } }
		public bool ReShowOnMouseOver { get { return bReShowOnMouseOver; } set { bReShowOnMouseOver = value; } }
		
		// Methods
		public new void Hide()
		{
			// Compares against 0, which is TaskbarStates.hidden, so a second call does nothing.
			if(taskbarState != 0)					// if not already hidden
			{
				// The timer is stopped before the state is reset, so no pending tick can slide a
				// hidden form.
				PelbeRix.InvokeResources.StopTimer(this, timer);
				taskbarState = TaskbarStates.hidden;
				base.Hide();

			}
		}
		
		/// <summary>
		/// Loads the skin from a file; the form takes the bitmap's exact size, and its region drops
		/// every pixel that matches transparencyColor.
		/// </summary>
		public void SetBackgroundBitmap(string strFilename, Color transparencyColor)
		{
			BackgroundBitmap = new Bitmap(strFilename);
			Width = BackgroundBitmap.Width;
			Height = BackgroundBitmap.Height;
			Region = BitmapToRegion(BackgroundBitmap, transparencyColor);
		}
		
		/// <summary>
		/// Same as the file overload but copies an in-memory image into a new Bitmap.
		/// </summary>
		public void SetBackgroundBitmap(Image image, Color transparencyColor)
		{
			BackgroundBitmap = new Bitmap(image);
			Width = BackgroundBitmap.Width;
			Height = BackgroundBitmap.Height;
			Region = BitmapToRegion(BackgroundBitmap, transparencyColor);
		}
		
		/// <summary>
		/// Loads a close-button strip from a file and removes the key colour; the position is in
		/// client pixels.
		/// </summary>
		public void SetCloseBitmap(string strFilename, Color transparencyColor, Point position)
		{
			CloseBitmap = new Bitmap(strFilename);
			CloseBitmap.MakeTransparent(transparencyColor);
			// One frame is a third of the strip, so a 45-pixel-wide strip gives 15-pixel frames at
			// x 0, 15 and 30; a width not divisible by 3 leaves the remainder unused.
			CloseBitmapSize = new Size(CloseBitmap.Width / 3, CloseBitmap.Height);
			CloseBitmapLocation = position;
		}
		
		public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
		{
			CloseBitmap = new Bitmap(image);
			CloseBitmap.MakeTransparent(transparencyColor);
			// Same as the file overload, for an image already in memory.
			CloseBitmapSize = new Size(CloseBitmap.Width / 3, CloseBitmap.Height);
			CloseBitmapLocation = position;
		}
		
		// Use this function to combine the show image with the frame.
		public Image CombineImages(Image image)
		{
			// Draws the given picture onto the transparent canvas resource, then overlays the
			// frame resource, and returns the canvas.
			Image canvasImage = CALMENO.Properties.Resources.Transparent_70x70;
			Image showPic = image;
			Image frameImage = CALMENO.Properties.Resources.Frame;
			
			Graphics graphicsHandler = Graphics.FromImage(canvasImage);
			
			// Draws the picture at 68x53 around the canvas centre; on a 70x70 canvas that puts its
			// top-left at (1, 9).
			graphicsHandler.DrawImage(showPic, canvasImage.Width/2 - 34, canvasImage.Height/2 - 26, 68, 53);
			// Width/2 minus Width/2 is always 0, so the frame is drawn at (0, 0) at its own size.
			graphicsHandler.DrawImage(frameImage, frameImage.Width/2 - frameImage.Width/2, frameImage.Height/2 - frameImage.Height/2, frameImage.Width, frameImage.Height);
			graphicsHandler.Save();
			
			return canvasImage;
		}
		// drawing functions
		protected void DrawCloseButton(Graphics grfx)
		{
			// Does nothing when no close bitmap is set; otherwise it copies one frame of the strip
			// to CloseBitmapLocation.
			if(CloseBitmap != null)
			{
				Rectangle destRectangle = new Rectangle(CloseBitmapLocation, CloseBitmapSize);
				Rectangle sourceRectangle;
				// Picks the frame: pressed (third frame) when over and the button is down, hover
				// (second frame) when only over, and the first frame otherwise.
				if(bIsMouseOverClose)
				{
					if(bIsMouseDown)	// Mouse down
						sourceRectangle = new Rectangle(new Point(CloseBitmapSize.Width *2, 0), CloseBitmapSize);
					else				// Mouse over
						sourceRectangle = new Rectangle(new Point(CloseBitmapSize.Width, 0), CloseBitmapSize);
				}
				else					// Mouse leave
					sourceRectangle = new Rectangle(new Point(0,0), CloseBitmapSize);
				grfx.DrawImage(CloseBitmap, destRectangle, sourceRectangle,
					GraphicsUnit.Pixel);
			}
		}
		
		/// <summary>
		/// Paints the icon or show picture and the text for the current notifyType onto the
		/// offscreen graphics supplied by OnPaintBackground; hover fonts and colours apply only
		/// where the matching hover flag is set.
		/// </summary>
		protected void DrawText(Graphics grfx)
		{
			// The show layouts (NewEpisode, NewEpisodeNow, TorrentFound) draw a 90x68 picture at
			// the left and four lines; the icon layouts draw a 48x48 icon at (15, 40) and two
			// lines.
			switch (notifyType)
			{
				// Values outside the named ones draw neither text nor icon, leaving just the
				// background and close button.
				default:
					break;
				// 4
				case NotificationType.NewEpisode:
					
					// A null showPic, for example when a show constructor got a null picture,
					// skips the picture but still draws the text.
					if(showPic != null)
						grfx.DrawImage(showPic, 12, 32, 90, 68);
					
					// Torrent title - Action
					// Draw title text
					if(titleText != null && titleText.Length > 0)
					{
						// Text is top-left aligned in its box, trailing spaces count toward its
						// width, and anything that does not fit ends in an ellipsis instead of
						// spilling outside the box.
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						// Uses the hover style only while OnMouseMove has flagged the title, which
						// requires TitleClickable.
						if(bIsMouseOverTitle)
							grfx.DrawString(titleText, hoverTitleFont, new SolidBrush(hoverTitleColor), TitleRectangle, strFormat);
						else
							grfx.DrawString(titleText, normalTitleFont, new SolidBrush(normalTitleColor), TitleRectangle, strFormat);
					}
					// Draw content text
					if(contentText != null && contentText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						// While the content is hovered, it is drawn in the hover style and, if
						// enabled, framed by an etched border around RealContentRectangle rather
						// than around ContentRectangle.
						if(bIsMouseOverContent)
						{
							grfx.DrawString(contentText, hoverContentFont, new SolidBrush(hoverContentColor), ContentRectangle, strFormat);
							if( EnableSelectionRectangle )
								ControlPaint.DrawBorder3D(grfx, RealContentRectangle, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
						}
						else
							grfx.DrawString(contentText, normalContentFont, new SolidBrush(normalContentColor), ContentRectangle, strFormat);
					}

					// Draw line3 text
					if(line3Text != null && line3Text.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						// The third and fourth lines have no hover style; they always use the
						// fixed light grey and their own boxes.
						grfx.DrawString(line3Text, normalLine3Font, new SolidBrush(normalLine3Color), Line3Rectangle, strFormat);
					}
                    
					// Draw line4 text
					if(line4Text != null && line4Text.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						grfx.DrawString(line4Text, normalLine4Font, new SolidBrush(normalLine4Color), Line4Rectangle, strFormat);
					}
                    
					break;
				// 2
				case NotificationType.NewSeries:
					// NewSeries has no stored picture, so it always shows the TV shows resource.
					grfx.DrawImage(Resources.TVshows_2, 12, 32, 90, 68);

					// Torrent title - Action
					// Draw title text
					if(titleText != null && titleText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverTitle)
							grfx.DrawString(titleText, hoverTitleFont, new SolidBrush(hoverTitleColor), TitleRectangle, strFormat);
						else
							grfx.DrawString(titleText, normalTitleFont, new SolidBrush(normalTitleColor), TitleRectangle, strFormat);
					}
					// Draw content text
					if(contentText != null && contentText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverContent)
						{
							grfx.DrawString(contentText, hoverContentFont, new SolidBrush(hoverContentColor), ContentRectangle, strFormat);
							if( EnableSelectionRectangle )
								ControlPaint.DrawBorder3D(grfx, RealContentRectangle, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
						}
						else
							grfx.DrawString(contentText, normalContentFont, new SolidBrush(normalContentColor), ContentRectangle, strFormat);
					}
					
					break;
			    // 3
				case NotificationType.TorrentFound:
					
					// TorrentFound draws its picture 4 pixels higher than the other show layouts,
					// at y 28.
					if(showPic != null)
						grfx.DrawImage(showPic, 12, 28, 90, 68);
					
					// Torrent title - Action
					// Draw title text
					if(titleText != null && titleText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverTitle)
							grfx.DrawString(titleText, hoverTitleFont, new SolidBrush(hoverTitleColor), TitleRectangle, strFormat);
						else
							grfx.DrawString(titleText, normalTitleFont, new SolidBrush(normalTitleColor), TitleRectangle, strFormat);
					}
					// Draw content text
					if(contentText != null && contentText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverContent)
						{
							grfx.DrawString(contentText, hoverContentFont, new SolidBrush(hoverContentColor), ContentRectangle, strFormat);
							if( EnableSelectionRectangle )
								ControlPaint.DrawBorder3D(grfx, RealContentRectangle, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
						}
						else
							grfx.DrawString(contentText, normalContentFont, new SolidBrush(normalContentColor), ContentRectangle, strFormat);
					}

					// Draw line3 text
					if(line3Text != null && line3Text.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						grfx.DrawString(line3Text, normalLine3Font, new SolidBrush(normalLine3Color), Line3Rectangle, strFormat);
					}
					// Draw line4 text
					if(line4Text != null && line4Text.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						grfx.DrawString(line4Text, normalLine4Font, new SolidBrush(normalLine4Color), Line4Rectangle, strFormat);
					}
					
					break;
				// 0
				case NotificationType.DownloadDone:
					// DownloadDone uses the download icon, and the text sits in the wider
					// ContentRectangle that Appear set for this layout.
					grfx.DrawImage(Resources.download, 15, 40, 48, 48);
					
					// Draw title text
					if(titleText != null && titleText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverTitle)
							grfx.DrawString(titleText, hoverTitleFont, new SolidBrush(hoverTitleColor), TitleRectangle, strFormat);
						else
							grfx.DrawString(titleText, normalTitleFont, new SolidBrush(normalTitleColor), TitleRectangle, strFormat);
					}
					// Draw content text
					if(contentText != null && contentText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverContent)
						{
							grfx.DrawString(contentText, hoverContentFont, new SolidBrush(hoverContentColor), ContentRectangle, strFormat);
							if( EnableSelectionRectangle )
								ControlPaint.DrawBorder3D(grfx, RealContentRectangle, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
						}
						else
							grfx.DrawString(contentText, normalContentFont, new SolidBrush(normalContentColor), ContentRectangle, strFormat);
					}
					
					break;
				// 5
				case NotificationType.NewEpisodeNow:
					
					if(showPic != null)
						grfx.DrawImage(showPic, 12, 32, 90, 68);
					
					// Torrent title - Action
					// Draw title text
					if(titleText != null && titleText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverTitle)
							grfx.DrawString(titleText, hoverTitleFont, new SolidBrush(hoverTitleColor), TitleRectangle, strFormat);
						else
							grfx.DrawString(titleText, normalTitleFont, new SolidBrush(normalTitleColor), TitleRectangle, strFormat);
					}
					// Draw content text
					if(contentText != null && contentText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverContent)
						{
							grfx.DrawString(contentText, hoverContentFont, new SolidBrush(hoverContentColor), ContentRectangle, strFormat);
							if( EnableSelectionRectangle )
								ControlPaint.DrawBorder3D(grfx, RealContentRectangle, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
						}
						else
							grfx.DrawString(contentText, normalContentFont, new SolidBrush(normalContentColor), ContentRectangle, strFormat);
					}

					// Draw line3 text
					if(line3Text != null && line3Text.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						grfx.DrawString(line3Text, normalLine3Font, new SolidBrush(normalLine3Color), Line3Rectangle, strFormat);
					}
                    
					// Draw line4 text
					if(line4Text != null && line4Text.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						grfx.DrawString(line4Text, normalLine4Font, new SolidBrush(normalLine4Color), Line4Rectangle, strFormat);
					}
					
					break;
				// 6
				case NotificationType.ErrorMessage:
					// ErrorMessage uses the error icon with the same two-line layout as the
					// download popups.
					grfx.DrawImage(Resources.error, 15, 40, 48, 48);
					
					// Draw title text
					if(titleText != null && titleText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverTitle)
							grfx.DrawString(titleText, hoverTitleFont, new SolidBrush(hoverTitleColor), TitleRectangle, strFormat);
						else
							grfx.DrawString(titleText, normalTitleFont, new SolidBrush(normalTitleColor), TitleRectangle, strFormat);
					}
					// Draw content text
					if(contentText != null && contentText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverContent)
						{
							grfx.DrawString(contentText, hoverContentFont, new SolidBrush(hoverContentColor), ContentRectangle, strFormat);
							if( EnableSelectionRectangle )
								ControlPaint.DrawBorder3D(grfx, RealContentRectangle, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
						}
						else
							grfx.DrawString(contentText, normalContentFont, new SolidBrush(normalContentColor), ContentRectangle, strFormat);
					}
					break;
			    // 7
			    case NotificationType.Downloading:
			        // Downloading uses the same download icon as DownloadDone; only the title that
			        // Appear sets tells the two apart.
			        grfx.DrawImage(Resources.download, 15, 40, 48, 48);
					
					// Draw title text
					if(titleText != null && titleText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverTitle)
							grfx.DrawString(titleText, hoverTitleFont, new SolidBrush(hoverTitleColor), TitleRectangle, strFormat);
						else
							grfx.DrawString(titleText, normalTitleFont, new SolidBrush(normalTitleColor), TitleRectangle, strFormat);
					}
					// Draw content text
					if(contentText != null && contentText.Length > 0)
					{
						StringFormat strFormat = new StringFormat();
						strFormat.Alignment = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
						strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
						strFormat.Trimming = StringTrimming.EllipsisCharacter;
						if(bIsMouseOverContent)
						{
							grfx.DrawString(contentText, hoverContentFont, new SolidBrush(hoverContentColor), ContentRectangle, strFormat);
							if( EnableSelectionRectangle )
								ControlPaint.DrawBorder3D(grfx, RealContentRectangle, Border3DStyle.Etched, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
						}
						else
							grfx.DrawString(contentText, normalContentFont, new SolidBrush(normalContentColor), ContentRectangle, strFormat);
					}
					break;
				
			}
		}
		
		/// <summary>
		/// Works out the hover hit areas from the text as measured at the hover fonts; Appear calls
		/// it after setting the text, fonts and ContentRectangle, so it must run again if any of
		/// those change.
		/// </summary>
		protected void CalculateMouseRectangles()
		{
			Graphics grfx = CreateGraphics();
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Center;
			strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			// Width is capped at each box's width, so measuring wraps the text and reports the
			// height it would need.
			SizeF titleTextRectangle = grfx.MeasureString(titleText, hoverTitleFont, TitleRectangle.Width, strFormat);
			SizeF contentTextRectangle = grfx.MeasureString(contentText, hoverContentFont, ContentRectangle.Width, strFormat);
			grfx.Dispose();
			// If the wrapped title is taller than its box, the hit area is the whole box;
			// otherwise it is the measured size anchored at the box's top-left.
			if(titleTextRectangle.Height > TitleRectangle.Height)
			{
				RealTitleRectangle = new Rectangle(TitleRectangle.Left,
					TitleRectangle.Top, TitleRectangle.Width, TitleRectangle.Height);
			}
			else
			{
				RealTitleRectangle = new Rectangle(TitleRectangle.Left,
					TitleRectangle.Top, (int)titleTextRectangle.Width, (int)titleTextRectangle.Height);
			}
			// Adds 2 pixels above and below, so the hit area is 4 pixels taller than the text.
			RealTitleRectangle.Inflate(0, 2);
			if(contentTextRectangle.Height > ContentRectangle.Height)
			{
				// Content that overflows vertically gets the box's full height but stays
				// horizontally centred on the measured width.
				RealContentRectangle = new Rectangle(
					(ContentRectangle.Width - (int)contentTextRectangle.Width)/2 + ContentRectangle.Left, 
					ContentRectangle.Top, (int)contentTextRectangle.Width, ContentRectangle.Height);
			}
			else
			{
				// For a 130x30 box at (110, 32) and text measuring 100x14, this gives (125, 40,
				// 100, 14), which the inflate below turns into (125, 38, 100, 18).
				RealContentRectangle = new Rectangle(
					(ContentRectangle.Width - (int)contentTextRectangle.Width)/2 + ContentRectangle.Left, 
					(ContentRectangle.Height - (int)contentTextRectangle.Height)/2 + ContentRectangle.Top,  
					(int)contentTextRectangle.Width, (int)contentTextRectangle.Height);
			}
			RealContentRectangle.Inflate(0, 2);
		}

		/// <summary>
		/// Turns every pixel that is not the key colour into window area, so the popup takes the
		/// outline of its skin; comparison is an exact Color match on each pixel.
		/// </summary>
		protected Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
		{
			if (bitmap == null)
				throw new ArgumentNullException("Bitmap", "Bitmap cannot be null!");

			int height = bitmap.Height;
			int width = bitmap.Width;

			GraphicsPath path = new GraphicsPath();
			// Scans row by row and, within each row, gathers runs of consecutive non-transparent
			// pixels.
			for(int j=0; j<height; j++)
				for(int i=0; i<width; i++)
				{
					if(bitmap.GetPixel(i, j) == transparencyColor)
						continue;
					int x0 = i;
					// Leaves i on the first transparent pixel after the run, or at width; the for
					// loop's ++i then skips that pixel, which is transparent anyway.
					while((i<width) && (bitmap.GetPixel(i, j) != transparencyColor))
						++i;
					// Each run becomes a 1-pixel-high rectangle; a row reading key, solid, solid,
					// key, solid gives (1, j, 2, 1) and (4, j, 1, 1).
					path.AddRectangle(new Rectangle(x0, j, i-x0, 1));
				}

			// The region is built from the path before the path is disposed; the caller assigns it
			// to Region.
			Region region = new Region(path);
			path.Dispose();
			return region;
		}
		
		// Timer event
		protected void OnTimer(Object obj, EventArgs ea)
		{
			// One tick of the animation; the interval in force depends on the state: nShowEvents
			// while appearing, nVisibleEvents for the first visible tick, nHideEvents after that.
			switch(taskbarState)
			{
				case TaskbarStates.appearing:
					// Each tick passes bounds with Top raised and Height grown by nIncrementShow,
					// so the bottom edge stays put; a 180-pixel skin with an increment of 6
					// reaches full height in 30 ticks.
					if(Height < BackgroundBitmap.Height)
						PelbeRix.InvokeResources.SetControlBounds(this, Left, Top - nIncrementShow, Width, Height + nIncrementShow);
					else
					{
                        // Height is snapped to the skin height because the last step can overshoot
                        // when the height is not a multiple of the increment, and the interval
                        // switches to the stay time before the timer restarts.
                        PelbeRix.InvokeResources.StopTimer(this, timer);
						Height = BackgroundBitmap.Height;

						timer.Interval = nVisibleEvents;
						taskbarState = TaskbarStates.visible;
						PelbeRix.InvokeResources.StartTimer(this, timer);
					}
					break;
				case TaskbarStates.visible:
					// Switches to the hide interval even when the popup stays up, so a hovered
					// popup is checked again every nHideEvents milliseconds instead of every stay
					// period.
					PelbeRix.InvokeResources.StopTimer(this, timer);
					timer.Interval = nHideEvents;
					// Equivalent to "not keeping on hover, or the mouse is not over the popup";
					// otherwise the state stays visible and this branch repeats on the next tick.
					if((bKeepVisibleOnMouseOver && !bIsMouseOverPopup) || !bKeepVisibleOnMouseOver)
						taskbarState = TaskbarStates.disappearing;
					PelbeRix.InvokeResources.StartTimer(this, timer);
					break;
				case TaskbarStates.disappearing:
					// Hovering during the slide-out sends the popup back to appearing, which
					// regrows it from its current height; otherwise it moves down and shrinks by
					// nIncrementHide per tick until its Top reaches the working area's bottom.
					if(bReShowOnMouseOver && bIsMouseOverPopup)
						taskbarState = TaskbarStates.appearing;
					else if(Top < WorkAreaRectangle.Bottom)
						PelbeRix.InvokeResources.SetControlBounds(this, Left, Top + nIncrementHide, Width, Height - nIncrementHide);
					else{
                        // Only this path hands the popup to mainForm's RemoveNotifier; closing
                        // through the button calls Hide alone.
                        ReflectionEdit.LoadMethod(mainForm, "RemoveNotifier", new object[1] {this});
                        Hide();
					}
					break;
				default:
					break;
			}
		}
		
		// Mouse event handlers
		protected override void OnMouseEnter(EventArgs ea)
		{
			// Sets the flag that OnTimer reads to hold or reshow the popup.
			base.OnMouseEnter(ea);
			bIsMouseOverPopup = true;
			this.Refresh();
		}
		
		protected override void OnMouseLeave(EventArgs ea)
		{
			base.OnMouseLeave(ea);
			// Leaving the form clears every hover flag together, because OnMouseMove gets no
			// further events to clear them once the pointer is outside.
			bIsMouseOverPopup = false;
			bIsMouseOverClose = false;
			bIsMouseOverTitle = false;
			bIsMouseOverContent = false;
            this.Refresh();
		}
		
		protected override void OnMouseMove(MouseEventArgs mea)
		{
			base.OnMouseMove(mea);
			bool needRefresh = false;
			// Strict comparisons leave the button's outermost pixel row and column outside the hit
			// area; the close button is tested first, so it wins where it overlaps the content or
			// title areas.
			if(mea.X > CloseBitmapLocation.X && mea.X < CloseBitmapLocation.X +
				CloseBitmapSize.Width && mea.Y > CloseBitmapLocation.Y &&
				mea.Y < CloseBitmapLocation.Y + CloseBitmapSize.Height && CloseClickable)
			{
				if(!bIsMouseOverClose)
				{
					bIsMouseOverClose = true;
					bIsMouseOverTitle = false;
					bIsMouseOverContent = false;
					Cursor = Cursors.Hand;
					needRefresh = true;
				}
			}
			else if(RealContentRectangle.Contains(new Point(mea.X, mea.Y)) &&
				ContentClickable)
			{
				// Only the transition into hover sets the flags and repaints; moving within the
				// same element causes no repaint.
				if(!bIsMouseOverContent)
				{
					bIsMouseOverClose = false;
					bIsMouseOverTitle = false;
					bIsMouseOverContent = true;
					Cursor = Cursors.Hand;
					needRefresh = true;
				}
			}
			else if(RealTitleRectangle.Contains(new Point(mea.X, mea.Y)) &&
				TitleClickable)
			{
				if(!bIsMouseOverTitle)
				{
					bIsMouseOverClose = false;
					bIsMouseOverTitle = true;
					bIsMouseOverContent = false;
					Cursor = Cursors.Hand;
					needRefresh = true;
				}
			}
			else
			{
				// Repaints only if something was hovered before, so moving over plain background
				// does not redraw on every event.
				if(bIsMouseOverClose || bIsMouseOverTitle || bIsMouseOverContent)
					needRefresh = true;
				bIsMouseOverClose = false;
				bIsMouseOverTitle = false;
				bIsMouseOverContent = false;
				Cursor = Cursors.Default;
			}
			// Refresh repaints synchronously, running OnPaintBackground with the new flags.
			if(needRefresh)
				this.Refresh();
		}
		
		
		protected override void OnMouseDown(MouseEventArgs mea)
		{
			base.OnMouseDown(mea);
			// Repainting only over the close button switches it to its pressed frame; other areas
			// show no pressed state.
			bIsMouseDown = true;
			if(bIsMouseOverClose)
				this.Refresh();
		}

		protected override void OnMouseUp(MouseEventArgs mea)
		{
			base.OnMouseUp(mea);
			bIsMouseDown = false;
			// Reacts to the element hovered at release, which is where the pointer is now and not
			// necessarily where it was pressed.
			if(bIsMouseOverClose)
			{
				Hide();
				if(CloseClick != null)
					CloseClick(this, new EventArgs());
			}
			else if(bIsMouseOverTitle)
			{
				if(TitleClick != null)
					TitleClick(this, new EventArgs());
			}
			else if(bIsMouseOverContent)
			{
				if(ContentClick != null)
					ContentClick(this, new EventArgs());
			}
		}
		
		protected override void OnPaintBackground(PaintEventArgs pea)
		{
			// Everything is drawn into an offscreen bitmap of the skin's size and copied to the
			// screen in one call, so the background, button and text appear together without
			// flicker.
			Graphics grfx = pea.Graphics;
			grfx.PageUnit = GraphicsUnit.Pixel;
			Graphics bitmapGraphics;
			// Reads BackgroundBitmap's size before anything else, so a skin must be set before the
			// form paints.
			Bitmap paintBitmap = new Bitmap(BackgroundBitmap.Width, BackgroundBitmap.Height);
			bitmapGraphics = Graphics.FromImage(paintBitmap);

			if(BackgroundBitmap != null)
				bitmapGraphics.DrawImage(BackgroundBitmap, 0, 0, BackgroundBitmap.Width, BackgroundBitmap.Height);

			DrawCloseButton(bitmapGraphics);

			DrawText(bitmapGraphics);

			// Drawn at (0, 0) at full skin size; the window region hides the pixels outside the
			// skin's outline.
			grfx.DrawImage(paintBitmap, 0, 0);
			bitmapGraphics.Dispose();
			paintBitmap.Dispose();
		}
		
		/// <summary>
		/// Fills the painted text for the current type, computes the slide steps, and either starts
		/// the slide-in or restarts the stay period of a popup already on screen; calling it again
		/// while showing acts as a refresh.
		/// </summary>
		public void Appear()
		{
			// Slide-in and slide-out each aim to take about 300 ms, and the popup stays up for
			// 5000 ms.
			int nShowTime = 300, nStayTime = 5000, nHideTime = 300;
			int nTimerInterval;
			switch (notifyType)
			{
					// 7
				case NotificationType.Downloading:
					// Uses the previous WorkAreaRectangle to choose the screen, as
					// Screen.GetWorkingArea(Rectangle) returns the working area of the screen that
					// contains that rectangle.
					WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
					titleText = "Downloading...";
					
					contentText = torrentName;
					
					// A wider content box that starts right of the 48-pixel icon drawn at x 15.
					ContentRectangle = new Rectangle(73, 30, 175, 63);
					
					normalTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
					hoverTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
					normalContentFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
					hoverContentFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
					
					// Stay time in milliseconds, used as the timer interval once the popup is
					// fully shown.
					nVisibleEvents = nStayTime;
					// Runs after the text, fonts and ContentRectangle are set, since the hit areas
					// are measured from them.
					CalculateMouseRectangles();

					// Calculate Milliseconds interval for appearing and disappearing
					if(nShowTime > 10)
					{
						// With 300 ms and a skin height of 180: interval = min(30, 180) = 30, so
						// nShowEvents = 10 ms per tick and nIncrementShow = 6 pixels; 30 ticks of
						// 10 ms give the 300 ms. A skin of 20 pixels gives min(30, 20) = 20, 15 ms
						// and 1 pixel.
						nTimerInterval = (int)Math.Min(nShowTime/10, BackgroundBitmap.Height);
						nShowEvents = nShowTime / nTimerInterval;
						nIncrementShow = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						// Reached only for times of 10 ms or less: a 10 ms tick that moves the
						// whole skin height at once.
						nShowEvents = 10;
						nIncrementShow = BackgroundBitmap.Height;
					}
					if(nHideTime > 10)
					{
						nTimerInterval = (int)Math.Min(nHideTime/10, BackgroundBitmap.Height);
						nHideEvents = nHideTime / nTimerInterval;
						nIncrementHide = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nHideEvents = 10;
						nIncrementHide = BackgroundBitmap.Height;
					}
					// What happens depends on where the popup is in its cycle, so a repeated
					// Appear never restarts a slide-in that is already running.
					switch(taskbarState)
					{
						case TaskbarStates.hidden:
							taskbarState = TaskbarStates.appearing;
							// Starts as a zero-height strip whose top is 1 pixel above the working
							// area's bottom and whose right edge is 17 pixels left of the working
							// area's right edge; OnTimer grows it upward from there.
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - 1, BackgroundBitmap.Width, 0);
							// nShowEvents is the tick length in milliseconds, not a count of
							// ticks.
							timer.Interval = nShowEvents;

							PelbeRix.InvokeResources.StartTimer(this, timer);
                            // 4 is SW_SHOWNOACTIVATE, so the popup appears without taking focus
                            // from the active window.
                            ShowWindow(PelbeRix.InvokeResources.GetControlHandle(this), 4); /// Animation
							break;
						// Already sliding in, so only a repaint is needed for the new text.
						case TaskbarStates.appearing:
							this.Refresh();
							break;
						// Restarting the timer with the stay time gives a popup that is already
						// showing a full stay period again.
						case TaskbarStates.visible:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
						// Stops the slide-out and snaps the popup straight to its full-height
						// resting position, 1 pixel above the working area's bottom, for a new
						// stay period.
						case TaskbarStates.disappearing:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							taskbarState = TaskbarStates.visible;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - BackgroundBitmap.Height - 1, BackgroundBitmap.Width, BackgroundBitmap.Height);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
					}
					break;
				// 0
				case NotificationType.DownloadDone:
					// Same sequence as the Downloading branch, differing only in the title.
					WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
					titleText = "Download Complete!";
					contentText = torrentName;
					
					ContentRectangle = new Rectangle(73, 30, 175, 63);
					
					normalTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
					hoverTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
					normalContentFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
					hoverContentFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
					
					nVisibleEvents = nStayTime;
					CalculateMouseRectangles();

					// Calculate Milliseconds interval for appearing and disappearing
					if(nShowTime > 10)
					{
						nTimerInterval = (int)Math.Min(nShowTime/10, BackgroundBitmap.Height);
						nShowEvents = nShowTime / nTimerInterval;
						nIncrementShow = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nShowEvents = 10;
						nIncrementShow = BackgroundBitmap.Height;
					}
					if(nHideTime > 10)
					{
						nTimerInterval = (int)Math.Min(nHideTime/10, BackgroundBitmap.Height);
						nHideEvents = nHideTime / nTimerInterval;
						nIncrementHide = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nHideEvents = 10;
						nIncrementHide = BackgroundBitmap.Height;
					}
					
					switch(taskbarState)
					{
						case TaskbarStates.hidden:
							taskbarState = TaskbarStates.appearing;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - 1, BackgroundBitmap.Width, 0);
							timer.Interval = nShowEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
                            ShowWindow(PelbeRix.InvokeResources.GetControlHandle(this), 4); /// Animation
							break;
						case TaskbarStates.appearing:
							this.Refresh();
							break;
						case TaskbarStates.visible:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
						case TaskbarStates.disappearing:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							taskbarState = TaskbarStates.visible;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - BackgroundBitmap.Height - 1, BackgroundBitmap.Width, BackgroundBitmap.Height);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
					}
					break;	
				// 4
				case NotificationType.NewEpisode:
				    // Puts the stored picture in the painted field; a null picture means DrawText
				    // draws none.
				    showPic = ShowPic;
					WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
					titleText = strTitle;
					contentText = strEpName;
					// Simple concatenation, so a null air time or network still gives "Tonight at
					// " or "On " followed by nothing.
					line3Text = "Tonight at " + airTime;
					line4Text = "On " + network;
					
					nVisibleEvents = nStayTime;
					CalculateMouseRectangles();

					// Calculate Milliseconds interval for appearing and disappearing
					if(nShowTime > 10)
					{
						nTimerInterval = (int)Math.Min(nShowTime/10, BackgroundBitmap.Height);
						nShowEvents = nShowTime / nTimerInterval;
						nIncrementShow = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nShowEvents = 10;
						nIncrementShow = BackgroundBitmap.Height;
					}
					if(nHideTime > 10)
					{
						nTimerInterval = (int)Math.Min(nHideTime/10, BackgroundBitmap.Height);
						nHideEvents = nHideTime / nTimerInterval;
						nIncrementHide = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nHideEvents = 10;
						nIncrementHide = BackgroundBitmap.Height;
					}
					switch(taskbarState)
					{
						case TaskbarStates.hidden:
							taskbarState = TaskbarStates.appearing;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - 1, BackgroundBitmap.Width, 0);
							timer.Interval = nShowEvents;

							PelbeRix.InvokeResources.StartTimer(this, timer);
                            ShowWindow(PelbeRix.InvokeResources.GetControlHandle(this), 4); /// Animation
							break;
						case TaskbarStates.appearing:
							this.Refresh();
							break;
						case TaskbarStates.visible:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
						case TaskbarStates.disappearing:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							taskbarState = TaskbarStates.visible;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - BackgroundBitmap.Height - 1, BackgroundBitmap.Width, BackgroundBitmap.Height);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
					}
					break;
				// 5
				case NotificationType.NewEpisodeNow:
				    // Same as NewEpisode except for the fixed third line.
				    showPic = ShowPic;
					WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
					titleText = strTitle;
					contentText = strEpName;
					// Fixed text instead of an air time, which is why this type's constructor
					// takes none.
					line3Text = "Airs now";
					line4Text = "On " + network;
					
					nVisibleEvents = nStayTime;
					CalculateMouseRectangles();

					// Calculate Milliseconds interval for appearing and disappearing
					if(nShowTime > 10)
					{
						nTimerInterval = (int)Math.Min(nShowTime/10, BackgroundBitmap.Height);
						nShowEvents = nShowTime / nTimerInterval;
						nIncrementShow = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nShowEvents = 10;
						nIncrementShow = BackgroundBitmap.Height;
					}
					if(nHideTime > 10)
					{
						nTimerInterval = (int)Math.Min(nHideTime/10, BackgroundBitmap.Height);
						nHideEvents = nHideTime / nTimerInterval;
						nIncrementHide = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nHideEvents = 10;
						nIncrementHide = BackgroundBitmap.Height;
					}
					switch(taskbarState)
					{
						case TaskbarStates.hidden:
							taskbarState = TaskbarStates.appearing;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - 1, BackgroundBitmap.Width, 0);
							timer.Interval = nShowEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
                            ShowWindow(PelbeRix.InvokeResources.GetControlHandle(this), 4); /// Animation
							break;
						case TaskbarStates.appearing:
							this.Refresh();
							break;
						case TaskbarStates.visible:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
						case TaskbarStates.disappearing:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							taskbarState = TaskbarStates.visible;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - BackgroundBitmap.Height - 1, BackgroundBitmap.Width, BackgroundBitmap.Height);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
					}
					break;
				// 2
				case NotificationType.NewSeries:
					// Fixed heading and message; the NewSeries constructor stores no data.
					WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
					titleText = "New Series Added!";
					contentText = "Check them out now at the events page!";
					
					normalTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
					hoverTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
					normalContentFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
					hoverContentFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
					
					nVisibleEvents = nStayTime;
					CalculateMouseRectangles();

					// Calculate Milliseconds interval for appearing and disappearing
					if(nShowTime > 10)
					{
						nTimerInterval = (int)Math.Min(nShowTime/10, BackgroundBitmap.Height);
						nShowEvents = nShowTime / nTimerInterval;
						nIncrementShow = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nShowEvents = 10;
						nIncrementShow = BackgroundBitmap.Height;
					}
					if(nHideTime > 10)
					{
						nTimerInterval = (int)Math.Min(nHideTime/10, BackgroundBitmap.Height);
						nHideEvents = nHideTime / nTimerInterval;
						nIncrementHide = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nHideEvents = 10;
						nIncrementHide = BackgroundBitmap.Height;
					}
					switch(taskbarState)
					{
						case TaskbarStates.hidden:
							taskbarState = TaskbarStates.appearing;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - 1, BackgroundBitmap.Width, 0);
							timer.Interval = nShowEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
                            ShowWindow(PelbeRix.InvokeResources.GetControlHandle(this), 4); /// Animation
							break;
						case TaskbarStates.appearing:
							this.Refresh();
							break;
						case TaskbarStates.visible:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
						case TaskbarStates.disappearing:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							taskbarState = TaskbarStates.visible;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - BackgroundBitmap.Height - 1, BackgroundBitmap.Width, BackgroundBitmap.Height);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
					}
					break;
				// 3
				case NotificationType.TorrentFound:
				    // TorrentFound keeps the default 130-pixel content box beside the picture.
				    showPic = ShowPic;
					WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
					titleText = "Downloading...";
					contentText = strTitle;
					// A taller third-line box (30 pixels instead of 15), so a long episode name
					// can wrap onto a second line before being trimmed.
					Line3Rectangle = new Rectangle(110, 63, 130, 30);
					line3Text = strEpName;
					
					nVisibleEvents = nStayTime;
					CalculateMouseRectangles();

					// Calculate Milliseconds interval for appearing and disappearing
					if(nShowTime > 10)
					{
						nTimerInterval = (int)Math.Min(nShowTime/10, BackgroundBitmap.Height);
						nShowEvents = nShowTime / nTimerInterval;
						nIncrementShow = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nShowEvents = 10;
						nIncrementShow = BackgroundBitmap.Height;
					}
					if(nHideTime > 10)
					{
						nTimerInterval = (int)Math.Min(nHideTime/10, BackgroundBitmap.Height);
						nHideEvents = nHideTime / nTimerInterval;
						nIncrementHide = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nHideEvents = 10;
						nIncrementHide = BackgroundBitmap.Height;
					}
					switch(taskbarState)
					{
						case TaskbarStates.hidden:
							taskbarState = TaskbarStates.appearing;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - 1, BackgroundBitmap.Width, 0);
							timer.Interval = nShowEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
                            ShowWindow(PelbeRix.InvokeResources.GetControlHandle(this), 4); /// Animation
							break;
						case TaskbarStates.appearing:
							this.Refresh();
							break;
						case TaskbarStates.visible:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
						case TaskbarStates.disappearing:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							taskbarState = TaskbarStates.visible;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - BackgroundBitmap.Height - 1, BackgroundBitmap.Width, BackgroundBitmap.Height);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
					}
					break;
				// 6
				case NotificationType.ErrorMessage:
					// Uses the icon layout of the download popups, with the caller's caption as
					// the title.
					WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
					titleText = strTitle;
					contentText = torrentName;
					
					ContentRectangle = new Rectangle(73, 30, 175, 63);
					
					normalTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
					hoverTitleFont = new Font("Calibri", 14, FontStyle.Bold, GraphicsUnit.Pixel);
					normalContentFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
					hoverContentFont = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Pixel);
					
					nVisibleEvents = nStayTime;
					CalculateMouseRectangles();

					// Calculate Milliseconds interval for appearing and disappearing
					if(nShowTime > 10)
					{
						nTimerInterval = (int)Math.Min(nShowTime/10, BackgroundBitmap.Height);
						nShowEvents = nShowTime / nTimerInterval;
						nIncrementShow = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nShowEvents = 10;
						nIncrementShow = BackgroundBitmap.Height;
					}
					if(nHideTime > 10)
					{
						nTimerInterval = (int)Math.Min(nHideTime/10, BackgroundBitmap.Height);
						nHideEvents = nHideTime / nTimerInterval;
						nIncrementHide = BackgroundBitmap.Height/nTimerInterval;
					}
					else
					{
						nHideEvents = 10;
						nIncrementHide = BackgroundBitmap.Height;
					}
					switch(taskbarState)
					{
						case TaskbarStates.hidden:
							taskbarState = TaskbarStates.appearing;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - 1, BackgroundBitmap.Width, 0);
							timer.Interval = nShowEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
                            ShowWindow(PelbeRix.InvokeResources.GetControlHandle(this), 4); /// Animation
							break;
						case TaskbarStates.appearing:
							this.Refresh();
							break;
						case TaskbarStates.visible:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
						case TaskbarStates.disappearing:
							PelbeRix.InvokeResources.StopTimer(this, timer);
							taskbarState = TaskbarStates.visible;
							PelbeRix.InvokeResources.SetControlBounds(this, WorkAreaRectangle.Right - BackgroundBitmap.Width - 17, WorkAreaRectangle.Bottom - BackgroundBitmap.Height - 1, BackgroundBitmap.Width, BackgroundBitmap.Height);
							timer.Interval = nVisibleEvents;
							PelbeRix.InvokeResources.StartTimer(this, timer);
							this.Refresh();
							break;
					}
					break;
			}
		}
		
        // ShowWindow SW_SHOWNOACTIVATE causes the window to be displayed in its current state, but the currently active window remains active.
		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		static extern bool ShowWindowNative(IntPtr hWnd, int nCmdShow);
		// ShowControl then shows the popup where ShowWindow has no window to show (under Mono); where
		// ShowWindow showed it, the form is already visible.
		bool ShowWindow(IntPtr hWnd, int nCmdShow)
		{
			// Returns the native result, but ShowControl runs on both paths, so the popup is shown
			// either way.
			bool shown = ShowWindowNative(hWnd, nCmdShow);
			PelbeRix.InvokeResources.ShowControl(this);
			return shown;
		}
		/// <summary>
		/// Must be set before the slide-out ends for the RemoveNotifier call in OnTimer to have a
		/// target.
		/// </summary>
		public void SetMainForm(object m)
		{
			mainForm = m;
		}
		
		/// <summary>
		/// Sets a 284x264 client area; SetBackgroundBitmap replaces the size with the skin's size
		/// whenever it runs after this.
		/// </summary>
		private void InitializeComponent()
        {
			SuspendLayout();
			ClientSize = new Size(284, 264);
			Name = "TaskbarNotifier";
			
			ShowInTaskbar = false;
			ResumeLayout(false);
		}
	}
}
