/*
 * Moves Windows Forms changes onto the thread that owns the target control, so code on worker
 * threads can update controls, picture boxes, list views, image lists, timers and combo boxes.
 * Each operation comes as a triple: a private method that does the work, a private delegate type
 * matching its signature, and a public static wrapper. The wrapper checks InvokeRequired and then
 * either passes the delegate to Control.Invoke or runs the method inline. Invoke is synchronous,
 * so the caller waits until the UI thread has made the change, and exceptions thrown there reach
 * the caller. Removal and clearing operations also force garbage collections, and some image
 * setters dispose the image they replace.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PelbeRix
{
	/// <summary>
	/// Holds no fields and only static members, so callers on any number of threads share nothing
	/// beyond the controls they pass in.
	/// </summary>
	public class InvokeResources
	{
		/// <summary>
		/// This is the body that actually touches the control, so it must run on the control's
		/// owning thread; the public wrapper below arranges that.
		/// </summary>
		private static void ChangeControlTextM(System.Windows.Forms.Control control, string text) { control.Text = text; }
		/// <summary>
		/// Delegate type that hands the method to Control.Invoke; Invoke passes the object array to
		/// it by position, so its parameters must match the method's in order and type.
		/// </summary>
		private delegate void ChangeControlTextD(Control control, string text);
		/// <summary>
		/// When InvokeRequired is true the call is queued to the UI thread and this thread waits
		/// for it. When it is false, which includes the case where no handle exists yet in the
		/// control's parent chain, the text is set directly on the current thread.
		/// </summary>
		public static void ChangeControlText(Control control, string text)
		{ if (control.InvokeRequired) control.Invoke(new ChangeControlTextD(ChangeControlTextM), new object[] { control, text }); else ChangeControlTextM(control, text); }

		private static void ChangeControlBackColorM(System.Windows.Forms.Control control, System.Drawing.Color color) { control.BackColor = color; }
		private delegate void ChangeControlBackColorD(Control control, Color color);
		public static void ChangeControlBackColor(Control control, Color color)
		{ if (control.InvokeRequired) control.Invoke(new ChangeControlBackColorD(ChangeControlBackColorM), new object[] { control, color }); else ChangeControlBackColorM(control, color); }

		private static void ChangeControlForeColorM(Control control, Color color) { control.ForeColor = color; }
		private delegate void ChangeControlForeColorD(Control control, Color color);
		public static void ChangeControlForeColor(Control control, Color color)
		{ if (control.InvokeRequired) control.Invoke(new ChangeControlForeColorD(ChangeControlForeColorM), new object[] { control, color }); else ChangeControlForeColorM(control, color); }

		private static void AddControlToControlM(Control parent, Control child) { parent.Controls.Add(child); }
		private delegate void AddControlToControlD(Control parent, Control child);
		public static void AddControlToControl(Control parent, Control child)
		{ if (parent.InvokeRequired) parent.Invoke(new AddControlToControlD(AddControlToControlM), new object[] { parent, child }); else AddControlToControlM(parent, child); }

		/// <summary>
		/// RemoveAt throws ArgumentOutOfRangeException for an index outside 0 to Count - 1, and
		/// through Invoke that exception reaches the calling thread. This GC.Collect runs on the UI
		/// thread.
		/// </summary>
		private static void RemoveControlFromControlByIndexM(Control parent, int childIndex) { parent.Controls.RemoveAt(childIndex); GC.Collect(); }
		private delegate void RemoveControlFromControlByIndexD(Control parent, int childIndex);
		/// <summary>
		/// The GC.Collect after the if/else runs on the calling thread on both paths. On the inline
		/// path that means two collections in a row, and on the marshalled path one collection on
		/// each thread.
		/// </summary>
		public static void RemoveControlFromControlByIndex(Control parent, int childIndex)
		{ if (parent.InvokeRequired) parent.Invoke(new RemoveControlFromControlByIndexD(RemoveControlFromControlByIndexM), new object[] { parent, childIndex }); else RemoveControlFromControlByIndexM(parent, childIndex); GC.Collect(); }

		private static void ChangeControlBackImageM(Control control, Image image) { control.BackgroundImage = image; }
		private delegate void ChangeControlBackImageD(Control control, Image image);
		public static void ChangeControlBackImage(Control control, Image image)
		{ if (control.InvokeRequired) control.Invoke(new ChangeControlBackImageD(ChangeControlBackImageM), new object[] { control, image }); else ChangeControlBackImageM(control, image); }

		private static void ChangeControlDockStyleM(Control control, DockStyle style) { control.Dock = style; }
		private delegate void ChangeControlDockStyleD(Control control, DockStyle style);
		public static void ChangeControlDockStyle(Control control, DockStyle style)
		{ if (control.InvokeRequired) control.Invoke(new ChangeControlDockStyleD(ChangeControlDockStyleM), new object[] { control, style }); else ChangeControlDockStyleM(control, style); }

		private static void ChangeControlEnabledStateM(Control control, bool flag) { control.Enabled = flag; }
		private delegate void ChangeControlEnabledStateD(Control control, bool flag);
		public static void ChangeControlEnabledState(Control control, bool flag)
		{ if (control.InvokeRequired) control.Invoke(new ChangeControlEnabledStateD(ChangeControlEnabledStateM), new object[] { control, flag }); else ChangeControlEnabledStateM(control, flag); }

		/// <summary>
		/// Reading Handle creates the native window if it does not exist yet, and doing so here
		/// ties that window to the owning thread.
		/// </summary>
		private static IntPtr GetControlHandleM(Control control) { return control.Handle; }
		private delegate IntPtr GetControlHandleD(Control control);
		/// <summary>
		/// Invoke returns the delegate's result boxed as object, and the cast unboxes it back to
		/// IntPtr.
		/// </summary>
		public static IntPtr GetControlHandle(Control control)
		{ if (control.InvokeRequired) return (IntPtr)(control.Invoke(new GetControlHandleD(GetControlHandleM), new object[] { control })); else return GetControlHandleM(control); }

		private static void SetControlHeightM(Control control, int value) { control.Height = value; }
		private delegate void SetControlHeightD(Control control, int value);
		public static void SetControlHeight(Control control, int value)
		{ if (control.InvokeRequired) control.Invoke(new SetControlHeightD(SetControlHeightM), new object[] { control, value }); else SetControlHeightM(control, value); }

		private static void HideControlM(Control control) { control.Hide(); }
		private delegate void HideControlD(Control control);
		public static void HideControl(Control control)
		{ if (control.InvokeRequired) control.Invoke(new HideControlD(HideControlM), new object[] { control }); else HideControlM(control); }

		/// <summary>
		/// Invalidate only marks the control for repainting, which happens later when the UI thread
		/// processes paint messages.
		/// </summary>
		private static void InvalidateControlM(Control control) { control.Invalidate(); }
		private delegate void InvalidateControlD(Control control);
		public static void InvalidateControl(Control control)
		{ if (control.InvokeRequired) control.Invoke(new InvalidateControlD(InvalidateControlM), new object[] { control }); else InvalidateControlM(control); }

		private static void SetControlLocationM(Control control, Point point) { control.Location = point; }
		private delegate void SetControlLocationD(Control control, Point point);
		public static void SetControlLocation(Control control, Point point)
		{ if (control.InvokeRequired) control.Invoke(new SetControlLocationD(SetControlLocationM), new object[] { control, point }); else SetControlLocationM(control, point); }

		/// <summary>
		/// Arguments arrive as left, right, top, bottom, but the Padding constructor takes left,
		/// top, right, bottom, so they are reordered here. For example, SetControlPadding(c, 1, 2,
		/// 3, 4) gives Left 1, Top 3, Right 2, Bottom 4.
		/// </summary>
		private static void SetControlPaddingM(Control control, int left, int right, int top, int bottom) { control.Padding = new Padding(left, top, right, bottom); }
		private delegate void SetControlPaddingD(Control control, int left, int right, int top, int bottom);
		public static void SetControlPadding(Control control, int left, int right, int top, int bottom)
		{ if (control.InvokeRequired) control.Invoke(new SetControlPaddingD(SetControlPaddingM), new object[] { control, left, right, top, bottom }); else SetControlPaddingM(control, left, right, top, bottom); }

		private static Control GetControlParentM(Control control) { return control.Parent; }
		private delegate Control GetControlParentD(Control control);
		/// <summary>
		/// Returns null when the control has no parent, and the cast from object passes that null
		/// through.
		/// </summary>
		public static Control GetControlParent(Control control)
		{ if (control.InvokeRequired) return (Control)(control.Invoke(new GetControlParentD(GetControlParentM), new object[] { control })); else return GetControlParentM(control); }

		/// <summary>
		/// Refresh invalidates the control and then repaints it at once, unlike InvalidateControl,
		/// which only queues the repaint.
		/// </summary>
		private static void RefreshControlM(Control control) { control.Refresh(); }
		private delegate void RefreshControlD(Control control);
		public static void RefreshControl(Control control)
		{ if (control.InvokeRequired) control.Invoke(new RefreshControlD(RefreshControlM), new object[] { control }); else RefreshControlM(control); }

		private static void ShowControlM(Control control) { control.Show(); }
		private delegate void ShowControlD(Control control);
		public static void ShowControl(Control control)
		{ if (control.InvokeRequired) control.Invoke(new ShowControlD(ShowControlM), new object[] { control }); else ShowControlM(control); }

		private static void SetControlSizeM(Control control, Size size) { control.Size = size; }
		private delegate void SetControlSizeD(Control control, Size size);
		public static void SetControlSize(Control control, Size size)
		{ if (control.InvokeRequired) control.Invoke(new SetControlSizeD(SetControlSizeM), new object[] { control, size }); else SetControlSizeM(control, size); }
		
		private static void SetControlWidthM(Control control, int width) { control.Width = width; }
		private delegate void SetControlWidthD(Control control, int width);
		public static void SetControlWidth(Control control, int width)
		{ if (control.InvokeRequired) control.Invoke(new SetControlWidthD(SetControlWidthM), new object[] { control, width }); else SetControlWidthM(control, width); }
		
		/// <summary>
		/// The loop counts down from Count - 1, so if disposing a child drops it from the
		/// collection, the children still to be visited keep their indexes. With three children it
		/// disposes indexes 2, 1 and 0. Clear then empties anything that remains.
		/// </summary>
		private static void ClearControlsInControlM(Control parent) { for (int i = parent.Controls.Count - 1; i >= 0; i--) parent.Controls[i].Dispose(); parent.Controls.Clear(); GC.Collect(); }
		private delegate void ClearControlsInControlD(Control parent);
		public static void ClearControlsInControl(Control parent)
		{ if (parent.InvokeRequired) parent.Invoke(new ClearControlsInControlD(ClearControlsInControlM), new object[] { parent }); else ClearControlsInControlM(parent); GC.Collect(); }

		/// <summary>
		/// The child is disposed before it is taken out of parent.Controls, so the caller must not
		/// use the child after this call.
		/// </summary>
		private static void RemoveControlFromControlM(Control parent, Control child) { child.Dispose(); parent.Controls.Remove(child); GC.Collect(); }
		private delegate void RemoveControlFromControlD(Control parent, Control child);
		public static void RemoveControlFromControl(Control parent, Control child)
		{ if (parent.InvokeRequired) parent.Invoke(new RemoveControlFromControlD(RemoveControlFromControlM), new object[] { parent, child }); else RemoveControlFromControlM(parent, child); GC.Collect(); }

		/// <summary>
		/// The old ErrorImage is detached first and disposed only if it is not the framework
		/// default. The new image is then assigned, and the next call to this setter will dispose
		/// it in turn.
		/// </summary>
		private static void SetPictureBoxErrorImageM(PictureBox pictureBox, Image image)
		{ if (pictureBox.ErrorImage != null) { Image i = pictureBox.ErrorImage; pictureBox.ErrorImage = null; if (!IsDefaultErrorImage(i)) i.Dispose(); } pictureBox.ErrorImage = image; }
		/// <summary>
		/// Builds a throwaway PictureBox, which the using block disposes, and compares its
		/// ErrorImage by reference. Only that exact default object is recognised, not an equal
		/// copy.
		/// </summary>
		private static bool IsDefaultErrorImage(Image image)
		{ using (PictureBox p = new PictureBox()) return ReferenceEquals(p.ErrorImage, image); }
		private delegate void SetPictureBoxErrorImageD(PictureBox pictureBox, Image image);
		public static void SetPictureBoxErrorImage(PictureBox pictureBox, Image image)
		{ if (pictureBox.InvokeRequired) pictureBox.Invoke(new SetPictureBoxErrorImageD(SetPictureBoxErrorImageM), new object[] { pictureBox, image }); else SetPictureBoxErrorImageM(pictureBox, image); }

		/// <summary>
		/// Unlike the error and initial image setters, this one has no default check: any previous
		/// Image is disposed. An image passed here must therefore not be shared with other controls
		/// or used after it has been replaced.
		/// </summary>
		private static void SetPictureBoxImageM(PictureBox pictureBox, Image image)
		{ if (pictureBox.Image != null) { Image i = pictureBox.Image; pictureBox.Image = null; i.Dispose(); } pictureBox.Image = image; }
		private delegate void SetPictureBoxImageD(PictureBox pictureBox, Image image);
		public static void SetPictureBoxImage(PictureBox pictureBox, Image image)
		{ if (pictureBox.InvokeRequired) pictureBox.Invoke(new SetPictureBoxImageD(SetPictureBoxImageM), new object[] { pictureBox, image }); else SetPictureBoxImageM(pictureBox, image); }

		/// <summary>
		/// Setting ImageLocation makes the PictureBox load the image from that path itself, rather
		/// than taking an Image object.
		/// </summary>
		private static void SetPictureBoxImageLocationM(PictureBox pictureBox, string path) { pictureBox.ImageLocation = path; }
		private delegate void SetPictureBoxImageLocationD(PictureBox pictureBox, string path);
		public static void SetPictureBoxImageLocation(PictureBox pictureBox, string path)
		{ if (pictureBox.InvokeRequired) pictureBox.Invoke(new SetPictureBoxImageLocationD(SetPictureBoxImageLocationM), new object[] { pictureBox, path }); else SetPictureBoxImageLocationM(pictureBox, path); }

		/// <summary>
		/// Follows the same detach, check and dispose steps as the error image setter, but compares
		/// against the default InitialImage.
		/// </summary>
		private static void SetPictureBoxInitialImageM(PictureBox pictureBox, Image image)
		{ if (pictureBox.InitialImage != null) { Image i = pictureBox.InitialImage; pictureBox.InitialImage = null; if (!IsDefaultInitialImage(i)) i.Dispose(); } pictureBox.InitialImage = image; }
		private static bool IsDefaultInitialImage(Image image)
		{ using (PictureBox p = new PictureBox()) return ReferenceEquals(p.InitialImage, image); }
		private delegate void SetPictureBoxInitialImageD(PictureBox pictureBox, Image image);
		public static void SetPictureBoxInitialImage(PictureBox pictureBox, Image image)
		{ if (pictureBox.InvokeRequired) pictureBox.Invoke(new SetPictureBoxInitialImageD(SetPictureBoxInitialImageM), new object[] { pictureBox, image }); else SetPictureBoxInitialImageM(pictureBox, image); }

		private static void SetPictureBoxSizeModeM(PictureBox pictureBox, PictureBoxSizeMode sizeMode) { pictureBox.SizeMode = sizeMode; }
		private delegate void SetPictureBoxSizeModeD(PictureBox pictureBox, PictureBoxSizeMode sizeMode);
		public static void SetPictureBoxSizeMode(PictureBox pictureBox, PictureBoxSizeMode sizeMode)
		{ if (pictureBox.InvokeRequired) pictureBox.Invoke(new SetPictureBoxSizeModeD(SetPictureBoxSizeModeM), new object[] { pictureBox, sizeMode }); else SetPictureBoxSizeModeM(pictureBox, sizeMode); }

		/// <summary>
		/// AutoArrange only affects the list view's icon views.
		/// </summary>
		private static void AutoArrangeListViewM(ListView listView, bool flag) { listView.AutoArrange = flag; }
		private delegate void AutoArrangeListViewD(ListView listView, bool flag);
		public static void AutoArrangeListView(ListView listView, bool flag)
		{ if (listView.InvokeRequired) listView.Invoke(new AutoArrangeListViewD(AutoArrangeListViewM), new object[] { listView, flag }); else AutoArrangeListViewM(listView, flag); }

		/// <summary>
		/// ListView.Clear removes the columns as well as the items, whereas Items.Clear would keep
		/// the columns.
		/// </summary>
		private static void ClearListViewItemsM(ListView listView) { listView.Clear(); GC.Collect(); }
		private delegate void ClearListViewItemsD(ListView listView);
		public static void ClearListViewItems(ListView listView)
		{ if (listView.InvokeRequired) listView.Invoke(new ClearListViewItemsD(ClearListViewItemsM), new object[]{ listView}); else ClearListViewItemsM(listView); GC.Collect(); }

		/// <summary>
		/// Items[index] throws ArgumentOutOfRangeException for an index outside the list, and that
		/// exception reaches the caller through Invoke.
		/// </summary>
		private static ListViewItem GetListViewItemByIndexM(ListView listView, int index) { return listView.Items[index]; }
		private delegate ListViewItem GetListViewItemByIndexD(ListView listView, int index);
		public static ListViewItem GetListViewItemByIndex(ListView listView, int index)
		{ if (listView.InvokeRequired) return (ListViewItem)(listView.Invoke(new GetListViewItemByIndexD(GetListViewItemByIndexM), new object[] { listView, index })); else return GetListViewItemByIndexM(listView, index); }

		/// <summary>
		/// Adding an item that already belongs to a list view throws ArgumentException, so each
		/// ListViewItem can be added only once.
		/// </summary>
		private static void AddListViewItemM(ListView listView, ListViewItem listViewItem) { listView.Items.Add(listViewItem); }
		private delegate void AddListViewItemD(ListView listView, ListViewItem listViewItem);
		public static void AddListViewItem(ListView listView, ListViewItem listViewItem)
		{ if (listView.InvokeRequired) listView.Invoke(new AddListViewItemD(AddListViewItemM), new object[]{ listView, listViewItem }); else AddListViewItemM(listView, listViewItem); }

		private static void RemoveListViewItemByIndexM(ListView listView, int index) { listView.Items.RemoveAt(index); GC.Collect(); }
		private delegate void RemoveListViewItemByIndexD(ListView listView, int index);
		public static void RemoveListViewItemByIndex(ListView listView, int index)
		{ if (listView.InvokeRequired) listView.Invoke(new RemoveListViewItemByIndexD(RemoveListViewItemByIndexM), new object[] { listView, index }); else RemoveListViewItemByIndexM(listView, index); GC.Collect(); }

		private static void AddImageToImageListM(ImageList imageList, Image image)
		{ imageList.Images.Add(image); }
		private delegate void AddImageToImageListD(ImageList imageList, Image image);
		/// <summary>
		/// The ListView only chooses the thread, through InvokeRequired and Invoke; the delegate
		/// receives just the image list and the image. The list view passed in should therefore
		/// belong to the thread that uses this image list.
		/// </summary>
		public static void AddImageToImageList(ListView listView, ImageList imageList, Image image)
		{ if (listView.InvokeRequired) listView.Invoke(new AddImageToImageListD(AddImageToImageListM), new object[] { imageList, image }); else AddImageToImageListM(imageList, image); }

		private static void SetImageInImageListM(ImageList imageList, int index, Image image)
		{ imageList.Images[index] = image; }
		private delegate void SetImageInImageListD(ImageList imageList, int index, Image image);
		/// <summary>
		/// As in AddImageToImageList, the list view only selects the thread. The index must lie
		/// within the image list's current count.
		/// </summary>
		public static void SetImageInImageList(ListView listView, ImageList imageList, int index, Image image)
		{ if (listView.InvokeRequired) listView.Invoke(new SetImageInImageListD(SetImageInImageListM), new object[] { imageList, index, image }); else SetImageInImageListM(imageList, index, image); }

		/// <summary>
		/// Closes the form by sending a message to its window instead of calling Form.Close.
		/// Reading Handle creates that window first if it does not exist yet.
		/// </summary>
		private static void CloseFormM(Form form) 
		{ CloseHandle(form.Handle); }
		private delegate void CloseFormD(Form form);
		public static void CloseForm(Form form)
		{ if (form.InvokeRequired) form.Invoke(new CloseFormD(CloseFormM), new object[] { form }); else CloseFormM(form); }

		/// <summary>
		/// WM_SYSCOMMAND with SC_CLOSE is the message a window's system close command produces. The
		/// handle is narrowed with ToInt32 for NativeWin32.SendMessage, and the last argument, 0,
		/// is the lParam.
		/// </summary>
		private static void CloseHandle(IntPtr handle)
		{ UInt32 WM_SYSCOMMAND = 0x112; UInt32 SC_CLOSE = 0xF060; NativeWin32.SendMessage(handle.ToInt32(), WM_SYSCOMMAND, (int)SC_CLOSE, 0); }

		private static void ClearImageListM(ImageList imageList) { imageList.Images.Clear(); GC.Collect(); }
		private delegate void ClearImageListD(ImageList imageList);
		/// <summary>
		/// The list view only picks the thread here. GC.Collect runs inside the marshalled method
		/// and again on the calling thread.
		/// </summary>
		public static void ClearImageList(ListView listView, ImageList imageList)
		{ if (listView.InvokeRequired) listView.Invoke(new ClearImageListD(ClearImageListM), new object[] { imageList }); else ClearImageListM(imageList); GC.Collect(); }

		/// <summary>
		/// Both indexes are bounds-checked by their collections. SubItems[0] holds the item's own
		/// text, so a subitemIndex of 0 changes the main label.
		/// </summary>
		private static void SetListViewSubItemTextM(ListView listview, int itemIndex, int subitemIndex, string text) { listview.Items[itemIndex].SubItems[subitemIndex].Text = text; }
		private delegate void SetListViewSubItemTextD(ListView listview, int itemIndex, int subitemIndex, string text);
		public static void SetListViewSubItemText(ListView listview, int itemIndex, int subitemIndex, string text)
		{ if (listview.InvokeRequired) listview.Invoke(new SetListViewSubItemTextD(SetListViewSubItemTextM), new object[] { listview, itemIndex, subitemIndex, text }); else SetListViewSubItemTextM(listview, itemIndex, subitemIndex, text); }

		private static void StartTimerM(Timer timer) { timer.Start(); }
		private delegate void StartTimerD(Timer timer);
		/// <summary>
		/// A Windows Forms timer raises Tick on the thread that owns it, so the control only
		/// supplies that thread; the timer is the delegate's sole argument.
		/// </summary>
		public static void StartTimer(Control control, Timer timer)
		{ if (control.InvokeRequired) control.Invoke(new StartTimerD(StartTimerM), new object[] { timer }); else StartTimerM(timer); }

		private static void StopTimerM(Timer timer) { timer.Stop(); }
		private delegate void StopTimerD(Timer timer);
		/// <summary>
		/// Stopping follows the same rule as StartTimer: the control chooses the thread, and only
		/// the timer is passed on.
		/// </summary>
		public static void StopTimer(Control control, Timer timer)
		{ if (control.InvokeRequired) control.Invoke(new StopTimerD(StopTimerM), new object[] { timer }); else StopTimerM(timer); }

		private static void SetControlCursorM(Control control, Cursor cursor) { control.Cursor = cursor; }
		private delegate void SetControlCursorD(Control control, Cursor cursor);
		public static void SetControlCursor(Control control, Cursor cursor)
		{ if (control.InvokeRequired) control.Invoke(new SetControlCursorD(SetControlCursorM), new object[] { control, cursor }); else SetControlCursorM(control, cursor); }

		/// <summary>
		/// SetBounds applies location and size in a single call, instead of four separate property
		/// sets that could each trigger their own layout.
		/// </summary>
		private static void SetControlBoundsM(Control control, int x, int y, int width, int height) { control.SetBounds(x, y, width, height); }
		private delegate void SetControlBoundsD(Control control, int x, int y, int width, int height);
		public static void SetControlBounds(Control control, int x, int y, int width, int height)
		{ if (control.InvokeRequired) control.Invoke(new SetControlBoundsD(SetControlBoundsM), new object[] { control, x, y, width, height }); else SetControlBoundsM(control, x, y, width, height); }

		/// <summary>
		/// The string is added as an object item. Duplicates are accepted, and the combo box
		/// displays each item through ToString.
		/// </summary>
		private static void AddComboBoxItemM(ComboBox comboBox, string text) { comboBox.Items.Add(text); }
		private delegate void AddComboBoxItemD(ComboBox comboBox, string text);
		public static void AddComboBoxItem(ComboBox comboBox, string text)
		{ if (comboBox.InvokeRequired) comboBox.Invoke(new AddComboBoxItemD(AddComboBoxItemM), new object[] { comboBox, text }); else AddComboBoxItemM(comboBox, text); }
	}
}
