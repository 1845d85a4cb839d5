/*
 * Shows a list of found entries in a virtual, owner-drawn list view that sits inside a drive
 * explorer control passed in through Tag. Init must run after Tag is set. It copies the explorer's
 * columns, adds a path column, hooks the explorer's refresh events and sizes the virtual list from
 * the list given to the constructor. Rows are built on request in fresultView_RetrieveVirtualItem,
 * which walks parent IDs in the explorer's AllFiles to build the path text. A click or key-up on a
 * row walks parent IDs in the explorer's TempFiles to expand the matching tree branch and select
 * the file in the explorer's child list, and it toggles the check state, which goes back to the
 * explorer through CheckItem. Header clicks re-sort the list and move the sort arrow.
 */
using FileRescueLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls
{
	public class ucFindResult : UserControl
	{
		/// <summary>
		/// ListView that turns on double buffering and answers the background-erase message itself,
		/// so a repaint is not preceded by a separate clear to the background color.
		/// </summary>
		public class FlickerFreeListView : ListView
		{
			private const int WM_ERASEBKGND = 20;

			public FlickerFreeListView()
			{
				base.DoubleBuffered = true;
			}

			protected override void WndProc(ref Message m)
			{
				// The message is answered with zero and base.WndProc is not called, so the default
				// background erase never runs. Every other message goes to the normal handler.
				if (m.Msg == WM_ERASEBKGND)
				{
					m.Result = IntPtr.Zero;
				}
				else
				{
					base.WndProc(ref m);
				}
			}
		}

		/// <summary>
		/// Explorer taken from Tag in Init. It stays null until Init runs, so the handlers below
		/// depend on Init having been called.
		/// </summary>
		private ucDriveExplorer drvExplorer;

		private IContainer components;

		private FlickerFreeListView fresultView;

		/// <summary>
		/// Same list object the caller passed in, not a copy. Row indexes in the view map straight
		/// to indexes in this list.
		/// </summary>
		private List<FileInformation> list = new List<FileInformation>();

		/// <summary>
		/// Starts at NameUp, so the first click on the name column sorts NameDown and shows image
		/// 4.
		/// </summary>
		private ucDriveExplorer.SortVariant sortvariant = ucDriveExplorer.SortVariant.NameUp;

		public ucFindResult(List<FileInformation> _list)
		{
			this.list = _list;
			// The list view is built here, but its columns, images and row count are set in Init.
			this.InitializeComponent();
		}

		public void Init()
		{
			base.Dock = DockStyle.Fill;
			// If Tag does not hold a ucDriveExplorer, drvExplorer is null and the next line throws
			// a NullReferenceException.
			this.drvExplorer = base.Tag as ucDriveExplorer;
			this.drvExplorer.ColectionCheckChange += new EventHandler(this.drvExplorer_ColectionCheckChange);
			this.fresultView.SmallImageList = ExtHelper.images;
			this.fresultView.StateImageList = new ImageList();
			this.fresultView.StateImageList.ImageSize = this.fresultView.StateImageList.ImageSize;
			// The explorer's check images are copied in order. That makes state image 0, 1 and 2
			// stand for unchecked, checked and indeterminate, as set in RetrieveVirtualItem.
			foreach (Image image in drvExplorer.checkList.Images)
			{
				this.fresultView.StateImageList.Images.Add(image);
			}
			this.fresultView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.fresultView_RetrieveVirtualItem);
			// Mono raises no MouseClick for a click on a row's check box, only MouseUp, so there
			// that click is passed on from MouseUp.
			if (Type.GetType("Mono.Runtime") != null)
				this.fresultView.MouseUp += (o, e) => { if (this.fresultView.HitTest(e.X, e.Y).Location == ListViewHitTestLocations.StateImage) this.fresultView_MouseClick(o, e); };
			drvExplorer.FindResultRefresh += new EventHandler(this.drvExplorer_FindResultRefresh);
			// Columns are copied with their Tag strings. RetrieveVirtualItem decides what goes in
			// each cell from the tag, so this view keeps the explorer's column order and widths.
			foreach (ColumnHeader columnHeader in drvExplorer.childLV.Columns)
			{
				ColumnHeader newColumn = new ColumnHeader();
				newColumn.Text = columnHeader.Text;
				newColumn.Tag = columnHeader.Tag;
				newColumn.Width = columnHeader.Width;
				this.fresultView.Columns.Add(newColumn);
			}
			// The path column is added last and tagged "clPath". The other views have no such
			// column.
			ColumnHeader pathColumn = new ColumnHeader();
			pathColumn.Text = Constants.FindResult_ColumnNamePath;
			pathColumn.Tag = "clPath";
			pathColumn.Width = 200;
			this.fresultView.Columns.Add(pathColumn);
			// The row count is taken once here. The view requests only indexes below this count
			// until VirtualListSize is set again.
			this.fresultView.VirtualListSize = this.list.Count;
			this.fresultView.Refresh();
			frmMain.myForm.mylog.CreateMessage(Constants.FindResult_FindingComplete, FileRecoveryWizard.Classes.Log.LogType.system);
		}

		private void drvExplorer_FindResultRefresh(object sender, EventArgs e)
		{
			// In virtual mode a repaint asks RetrieveVirtualItem again for the visible rows, so
			// changed entries show their current state.
			this.fresultView.Refresh();
		}

		private void drvExplorer_ColectionCheckChange(object sender, EventArgs e)
		{
			this.fresultView.Refresh();
		}

		/// <summary>
		/// Builds a new ListViewItem for each request. The entry is read under a lock on the list
		/// with a bounds check, so an index past the end leaves e.Item unset. The name goes into
		/// Item.Text, which is the first column, and every other column adds a sub-item in column
		/// order.
		/// </summary>
		public void fresultView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			FileInformation fileInformation = null;
			lock (this.list)
			{
				if (this.list.Count > e.ItemIndex)
				{
					fileInformation = this.list[e.ItemIndex];
				}
			}
			if (fileInformation != null)
			{
				e.Item = new ListViewItem();
				foreach (ColumnHeader columnHeader in this.fresultView.Columns)
				{
					string columnTag = columnHeader.Tag.ToString();
					if (columnTag != null)
					{
						if (!(columnTag == "clName"))
						{
							if (!(columnTag == "clSize"))
							{
								if (!(columnTag == "clCreated"))
								{
									if (!(columnTag == "clAccess"))
									{
										if (!(columnTag == "clWrite"))
										{
											if (!(columnTag == "clFirstSector"))
											{
												if (columnTag == "clPath")
												{
													// The path starts with the entry's own name and
													// ancestor names are prefixed one by one. For
													// example, a file "a.txt" whose parent 10 is "docs"
													// and whose grandparent is 555 gives "docs\a.txt".
													string path = this.drvExplorer.AllFiles[fileInformation.FileReference].Name;
													ulong parentId = fileInformation.ParentDirectoryID;
													HashSet<ulong> seen = new HashSet<ulong>();
													// 555 and 333 act as stopping parent IDs, and a
													// parent that is missing from AllFiles also ends the
													// walk, as does a folder met twice. The path therefore
													// stops at the last known folder instead of failing.
													while (parentId != 555uL && parentId != 333uL)
													{
														if (!this.drvExplorer.AllFiles.ContainsKey(parentId) || !seen.Add(parentId))
														{
															break;
														}
														path = this.drvExplorer.AllFiles[parentId].Name + "\\" + path;
														parentId = this.drvExplorer.AllFiles[parentId].ParentDirectoryID;
													}
													e.Item.SubItems.Add(path);
												}
												else
												{
													// Unknown tags still add an empty cell, so later
													// sub-items keep their column positions.
													e.Item.SubItems.Add("");
												}
											}
											else
											{
												e.Item.SubItems.Add(fileInformation.FirstFileSector.ToString());
											}
										}
										else if (fileInformation.DateWrite == DateTime.MinValue)
										{
											// DateTime.MinValue is shown as "-" instead of a date.
											// The same rule holds for the access and creation
											// dates below.
											e.Item.SubItems.Add("-");
										}
										else
										{
											e.Item.SubItems.Add(fileInformation.DateWrite.ToString());
										}
									}
									else if (fileInformation.LastAccess == DateTime.MinValue)
									{
										e.Item.SubItems.Add("-");
									}
									else
									{
										e.Item.SubItems.Add(fileInformation.LastAccess.ToString());
									}
								}
								else if (fileInformation.DateCreated == DateTime.MinValue)
								{
									e.Item.SubItems.Add("-");
								}
								else
								{
									e.Item.SubItems.Add(fileInformation.DateCreated.ToString());
								}
							}
							else if (fileInformation.IsFile)
							{
								// Only files get a size, formatted by Utils.BytesToStr. Folders
								// get an empty cell.
								e.Item.SubItems.Add(Utils.BytesToStr(fileInformation.Size));
							}
							else
							{
								e.Item.SubItems.Add("");
							}
						}
						else if (fileInformation.IsMonth)
						{
							// A month entry stores the month number as its Name. For example, Name
							// "3" is shown as the current culture's name for March.
							e.Item.Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(fileInformation.Name));
						}
						else
						{
							e.Item.Text = fileInformation.Name;
						}
					}
					else
					{
						e.Item.SubItems.Add("");
					}
				}
				// Picks the state image that matches the order of images copied in Init.
				switch (fileInformation.chekstate)
				{
				case CheckState.Checked:
					e.Item.StateImageIndex = 1;
					break;
				case CheckState.Unchecked:
					e.Item.StateImageIndex = 0;
					break;
				case CheckState.Indeterminate:
					e.Item.StateImageIndex = 2;
					break;
				}
				// Folder icons are 2 for deleted, 3 for a folder holding deleted items and 1
				// otherwise. FileReference 666 forces icon 2 after that choice, and folders return
				// here without an extension lookup.
				if (!fileInformation.IsFile)
				{
					if (fileInformation.IsDeleted)
					{
						e.Item.ImageIndex = 2;
					}
					else if (fileInformation.IsIncludeDeleted)
					{
						e.Item.ImageIndex = 3;
					}
					else
					{
						e.Item.ImageIndex = 1;
					}
					if (fileInformation.FileReference == 666uL)
					{
						e.Item.ImageIndex = 2;
					}
					return;
				}
				// File icons come from the lower-cased extension in ExtHelper.File_Descriptions.
				// Unknown extensions fall back to icon 0.
				if (ExtHelper.File_Descriptions.ContainsKey(fileInformation.Extension.ToLower()))
				{
					e.Item.ImageIndex = ExtHelper.File_Descriptions[fileInformation.Extension.ToLower()].ImageIndex;
					return;
				}
				e.Item.ImageIndex = 0;
			}
		}

		private void btn_Disposed(object sender, EventArgs e)
		{
			this.list.Clear();
			GC.Collect();
		}

		private void btn_Click(object sender, EventArgs e)
		{
		}

		private void ucFindResult_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Returns ancestor IDs from the nearest parent outward, ending with the ID where the walk
		/// stopped. The first step follows the parent link of the explorer's current visibleVariant
		/// (type, accessed, created or written view). Later steps always follow ParentDirectoryID.
		/// For example, id 7 with parent 10 and grandparent 555 gives [10, 555]. A missing id
		/// throws KeyNotFoundException, which the callers catch.
		/// </summary>
		private List<ulong> GetPath(ulong id)
		{
			List<ulong> ancestors = new List<ulong>();
			ulong parentId = this.drvExplorer.TempFiles[id].ParentDirectoryID;
			switch (this.drvExplorer.visibleVariant)
			{
			case ucDriveExplorer.VisibleVariant.Type:
				parentId = this.drvExplorer.TempFiles[id].ParentType___ID;
				break;
			case ucDriveExplorer.VisibleVariant.Accessed:
				parentId = this.drvExplorer.TempFiles[id].ParentAccess_ID;
				break;
			case ucDriveExplorer.VisibleVariant.Created:
				parentId = this.drvExplorer.TempFiles[id].ParentCreate_ID;
				break;
			case ucDriveExplorer.VisibleVariant.Writed:
				parentId = this.drvExplorer.TempFiles[id].ParentWrite__ID;
				break;
			}
			HashSet<ulong> seen = new HashSet<ulong>();
			while (parentId != 555uL && parentId != 333uL)
			{
				if (!this.drvExplorer.TempFiles.ContainsKey(parentId) || !seen.Add(parentId))
				{
					break;
				}
				ancestors.Add(this.drvExplorer.TempFiles[parentId].FileReference);
				parentId = this.drvExplorer.TempFiles[parentId].ParentDirectoryID;
			}
			// The stopping ID is added last, so callers that read the list backwards start from
			// it.
			ancestors.Add(parentId);
			return ancestors;
		}

		/// <summary>
		/// Selects the clicked row and shows that entry in the explorer. A click on the check image
		/// toggles the entry's check, and a right click opens the explorer's item menu. Any
		/// exception ends the tree update and logs an error, so the tree is not left in BeginUpdate
		/// state.
		/// </summary>
		private void fresultView_MouseClick(object sender, MouseEventArgs e)
		{
			ContextMenuStrip itemMenu = this.drvExplorer.ItemMenu;
			ListViewHitTestInfo listViewHitTestInfo = this.fresultView.HitTest(new Point(e.X, e.Y));
			try
			{
				if (listViewHitTestInfo.Item != null)
				{
					listViewHitTestInfo.Item.Selected = true;
				}
				if (this.fresultView.SelectedIndices.Count > 0)
				{
					ulong fileReference = this.list[this.fresultView.SelectedIndices[0]].FileReference;
					this.drvExplorer.MakeVisible();
					List<ulong> path = this.GetPath(fileReference);
					this.drvExplorer.treeFolder.BeginUpdate();
					_explorer.Tree.TreeNodeAdv currentNode = this.drvExplorer.treeFolder.Root;
					// Goes from the outermost ancestor inward. At each level it looks for a child
					// whose text equals the entry's shown name (a month name for month entries),
					// then expands that child and moves into it. A level with no match leaves
					// currentNode where it was, and file entries are skipped.
					for (int j = path.Count - 1; j >= 0; j--)
					{
						if (!this.drvExplorer.TempFiles[path[j]].IsFile)
						{
							foreach (_explorer.Tree.TreeNodeAdv treeNodeAdv in currentNode.Children)
							{
								_explorer.Tree.Node node = (_explorer.Tree.Node)treeNodeAdv.Tag;
								string nodeText = node.Text;
								if (nodeText == (this.drvExplorer.TempFiles[path[j]].IsMonth ? CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(this.drvExplorer.TempFiles[path[j]].Name)) : this.drvExplorer.TempFiles[path[j]].Name))
								{
									treeNodeAdv.Expand();
									currentNode = treeNodeAdv;
									break;
								}
							}
						}
					}
					this.drvExplorer.treeFolder.SelectedNode = currentNode;
					this.drvExplorer.treeFolder.EndUpdate();
					// Linear scan of the explorer's list. If the file appears more than once, the
					// last match wins, and no match leaves -1, which logs a warning.
					int rowIndex = -1;
					for (int i = 0; i < this.drvExplorer.list.Count; i++)
					{
						if (this.drvExplorer.list[i].FileReference == fileReference)
						{
							rowIndex = i;
						}
					}
					if (rowIndex > -1)
					{
						this.drvExplorer.childLV.EnsureVisible(rowIndex);
						this.drvExplorer.childLV.Items[rowIndex].Selected = true;
						// The row index is kept in the menu's Tag, which is set only on the click
						// path.
						itemMenu.Tag = rowIndex;
					}
					else
					{
					    frmMain.myForm.mylog.CreateMessage(Constants.FindResult_FailedLocate, FileRecoveryWizard.Classes.Log.LogType.warning);
					}
				}
				// Toggle rule: Unchecked becomes Checked and Checked becomes Unchecked. The first
				// chain leaves Indeterminate unchanged, so the second test turns it into
				// Unchecked.
				if (listViewHitTestInfo.Location == ListViewHitTestLocations.StateImage)
				{
					FileInformation fileInformation = this.list[listViewHitTestInfo.Item.Index];
					CheckState checkState = fileInformation.chekstate;
					if (checkState == CheckState.Unchecked)
					{
						checkState = CheckState.Checked;
					}
					else if (checkState == CheckState.Checked)
					{
						checkState = CheckState.Unchecked;
					}
					if (checkState == CheckState.Indeterminate)
					{
						checkState = CheckState.Unchecked;
					}
					fileInformation.chekstate = checkState;
					this.drvExplorer.CheckItem(fileInformation.FileReference, checkState, listViewHitTestInfo.Item.Text);
					// Only this row is redrawn here. The explorer's child list is refreshed so it
					// shows the same check.
					this.fresultView.RedrawItems(listViewHitTestInfo.Item.Index, listViewHitTestInfo.Item.Index, true);
					this.drvExplorer.childLV.Refresh();
				}
				if (listViewHitTestInfo.Item != null && e.Button == MouseButtons.Right)
				{
					// The recover item is made visible before the menu opens at the mouse
					// position.
					itemMenu.Items["recoverToolStripMenuItem"].Visible = true;
					itemMenu.Show(Control.MousePosition);
				}
			}
			catch
			{
				this.drvExplorer.treeFolder.EndUpdate();
			    frmMain.myForm.mylog.CreateMessage(Constants.FindResult_FailedPath, FileRecoveryWizard.Classes.Log.LogType.error);
			}
		}

		/// <summary>
		/// Centers the header text on the height of "A" in the control font. For example, a
		/// 24-pixel header with 13-pixel text gives textTop 12 - 6 = 6. A column with a sort image
		/// gets a 16-pixel icon at x+2, centered by height/2 - 8, and its text moves to x+20.
		/// </summary>
		private void fresultView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawBackground();
			Graphics graphics = this.CreateGraphics();
			SizeF sizeF = graphics.MeasureString("A", this.Font);
			graphics.Dispose();
			int textTop = e.Bounds.Height / 2 - (int)sizeF.Height / 2;
			int imageTop = e.Bounds.Height / 2 - 8;
			if (this.fresultView.Columns[e.ColumnIndex].ImageIndex == -1)
			{
				e.Graphics.DrawString(this.fresultView.Columns[e.ColumnIndex].Text, this.fresultView.Font, SystemBrushes.ControlText, new PointF(e.Bounds.Left + 2, textTop));
				return;
			}
			e.Graphics.DrawString(this.fresultView.Columns[e.ColumnIndex].Text, this.fresultView.Font, SystemBrushes.ControlText, new PointF(e.Bounds.Left + 20, textTop));
			e.Graphics.DrawImage(ExtHelper.images.Images[this.fresultView.Columns[e.ColumnIndex].ImageIndex], new Point(e.Bounds.Left + 2, imageTop));
		}

		/// <summary>
		/// Only the name column is drawn here, and every other column uses default drawing. The
		/// cell is drawn into an off-screen bitmap the size of the cell: background, check image at
		/// (2,1), file icon at (20,0) and text from x=38. The bitmap is then copied to the cell.
		/// </summary>
		private void fresultView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			if (this.fresultView.Columns[e.ColumnIndex].Tag.ToString() != "clName")
			{
				e.DrawDefault = true;
				return;
			}
			Bitmap bitmap = new Bitmap(e.Bounds.Width, e.Bounds.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			SizeF sizeF = e.Graphics.MeasureString("A", this.Font);
			int textTop = bitmap.Height / 2 - (int)sizeF.Height / 2;
			string text = e.SubItem.Text;
			Rectangle layoutRectangle = new Rectangle(38, textTop, e.Bounds.Width - 40, e.Bounds.Height - textTop * 2);
			graphics.PixelOffsetMode = PixelOffsetMode.Half;
			graphics.CompositingMode = CompositingMode.SourceOver;
			graphics.InterpolationMode = InterpolationMode.Bilinear;
			// An unfocused view uses the Control color as the selected-row fill. A focused,
			// selected row uses Highlight with HighlightText for the text.
			Color color = SystemColors.Highlight;
			SolidBrush solidBrush = new SolidBrush(this.fresultView.ForeColor);
			if (!this.fresultView.Focused)
			{
				color = SystemColors.Control;
			}
			else if (e.Item.Selected)
			{
				solidBrush.Dispose();
				solidBrush = new SolidBrush(SystemColors.HighlightText);
			}
			LinearGradientBrush linearGradientBrush = new LinearGradientBrush(e.Bounds, color, color, 0f, false);
			Rectangle rectangle = new Rectangle(0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1);
			if (e.Item.Selected)
			{
				// Deleted files, but not folders, get a left-to-right gradient that starts light
				// red, whether the row is selected or not.
				if (this.list[e.ItemIndex].IsDeleted && this.list[e.ItemIndex].IsFile)
				{
					linearGradientBrush.Dispose();
					linearGradientBrush = new LinearGradientBrush(e.Bounds, Color.FromArgb(255, 255, 170, 170), color, 0f, false);
				}
				graphics.FillRectangle(linearGradientBrush, rectangle);
			}
			else
			{
				linearGradientBrush.Dispose();
				if (this.list[e.ItemIndex].IsDeleted && this.list[e.ItemIndex].IsFile)
				{
					linearGradientBrush = new LinearGradientBrush(e.Bounds, Color.FromArgb(255, 255, 170, 170), this.fresultView.BackColor, 0f, false);
				}
				else
				{
					linearGradientBrush = new LinearGradientBrush(e.Bounds, this.fresultView.BackColor, this.fresultView.BackColor, 0f, false);
				}
				graphics.FillRectangle(linearGradientBrush, rectangle);
			}
			// The check and file images come from the indexes that RetrieveVirtualItem set on the
			// item.
			graphics.DrawImage(this.drvExplorer.checkList.Images[e.Item.StateImageIndex], new Point(2, 1));
			graphics.DrawImage(ExtHelper.images.Images[e.Item.ImageIndex], new Point(20, 0));
			graphics.DrawString(text, this.fresultView.Font, solidBrush, layoutRectangle, this.drvExplorer.strF);
			e.Graphics.DrawImage(bitmap, e.Bounds.X, e.Bounds.Y);
			linearGradientBrush.Dispose();
			solidBrush.Dispose();
			graphics.Dispose();
			bitmap.Dispose();
		}

		/// <summary>
		/// Clears every header image, so after a sort only the clicked column shows an arrow.
		/// </summary>
		private void ResetUpDownColumn()
		{
			foreach (ColumnHeader columnHeader in this.fresultView.Columns)
			{
				columnHeader.ImageIndex = -1;
			}
		}

		/// <summary>
		/// Each of the five sortable columns works the same way. If that column's Up order is
		/// already active, it switches to Down with image 4. Otherwise it sets Up with image 5, so
		/// a newly clicked column always starts at Up. The list is replaced by the result of
		/// SortHelper.Sort and repainted. The first-sector and path columns do not sort.
		/// </summary>
		private void fresultView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			string columnTag = this.fresultView.Columns[e.Column].Tag.ToString();
			if (columnTag != null)
			{
				if (columnTag == "clName")
				{
					if (this.sortvariant == ucDriveExplorer.SortVariant.NameUp)
					{
						this.sortvariant = ucDriveExplorer.SortVariant.NameDown;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 4;
					}
					else
					{
						this.sortvariant = ucDriveExplorer.SortVariant.NameUp;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 5;
					}
					this.list = FileRecoveryWizard.Controls.DriveExplorer.SortHelper.Sort(this.list, this.sortvariant);
					this.fresultView.Refresh();
				}
				else if (columnTag == "clSize")
				{
					if (this.sortvariant == ucDriveExplorer.SortVariant.SizeUp)
					{
						this.sortvariant = ucDriveExplorer.SortVariant.SizeDown;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 4;
					}
					else
					{
						this.sortvariant = ucDriveExplorer.SortVariant.SizeUp;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 5;
					}
					this.list = FileRecoveryWizard.Controls.DriveExplorer.SortHelper.Sort(this.list, this.sortvariant);
					this.fresultView.Refresh();
				}
				else if (columnTag == "clCreated")
				{
					if (this.sortvariant == ucDriveExplorer.SortVariant.CreatedUp)
					{
						this.sortvariant = ucDriveExplorer.SortVariant.CreatedDown;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 4;
					}
					else
					{
						this.sortvariant = ucDriveExplorer.SortVariant.CreatedUp;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 5;
					}
					this.list = FileRecoveryWizard.Controls.DriveExplorer.SortHelper.Sort(this.list, this.sortvariant);
					this.fresultView.Refresh();
				}
				else if (columnTag == "clAccess")
				{
					if (this.sortvariant == ucDriveExplorer.SortVariant.OpenedUp)
					{
						this.sortvariant = ucDriveExplorer.SortVariant.OpenedDown;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 4;
					}
					else
					{
						this.sortvariant = ucDriveExplorer.SortVariant.OpenedUp;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 5;
					}
					this.list = FileRecoveryWizard.Controls.DriveExplorer.SortHelper.Sort(this.list, this.sortvariant);
					this.fresultView.Refresh();
				}
				else if (columnTag == "clWrite")
				{
					if (this.sortvariant == ucDriveExplorer.SortVariant.WritedUp)
					{
						this.sortvariant = ucDriveExplorer.SortVariant.WritedDown;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 4;
					}
					else
					{
						this.sortvariant = ucDriveExplorer.SortVariant.WritedUp;
						this.ResetUpDownColumn();
						this.fresultView.Columns[e.Column].ImageIndex = 5;
					}
					this.list = FileRecoveryWizard.Controls.DriveExplorer.SortHelper.Sort(this.list, this.sortvariant);
					this.fresultView.Refresh();
				}
			}
		}

		private void fresultView_KeyUp(object sender, KeyEventArgs e)
		{
			// Space toggles the selected entry's check by the same rule as a click on the check
			// image.
			if (this.fresultView.SelectedIndices.Count > 0 && e.KeyCode == Keys.Space)
			{
				FileInformation fileInformation = this.list[this.fresultView.SelectedIndices[0]];
				CheckState checkState = fileInformation.chekstate;
				if (checkState == CheckState.Unchecked)
				{
					checkState = CheckState.Checked;
				}
				else if (checkState == CheckState.Checked)
				{
					checkState = CheckState.Unchecked;
				}
				if (checkState == CheckState.Indeterminate)
				{
					checkState = CheckState.Unchecked;
				}
				fileInformation.chekstate = checkState;
				this.drvExplorer.CheckItem(fileInformation.FileReference, checkState, this.fresultView.Items[this.fresultView.SelectedIndices[0]].Text);
				this.fresultView.RedrawItems(this.fresultView.SelectedIndices[0], this.fresultView.SelectedIndices[0], true);
			}
			// Any key-up while a row is selected, arrow keys included, shows that entry in the
			// explorer the same way a click does, but does not set the menu's Tag.
			try
			{
				if (this.fresultView.SelectedIndices.Count > 0)
				{
					ulong fileReference = this.list[this.fresultView.SelectedIndices[0]].FileReference;
					this.drvExplorer.MakeVisible();
					List<ulong> path = this.GetPath(fileReference);
					this.drvExplorer.treeFolder.BeginUpdate();
					_explorer.Tree.TreeNodeAdv currentNode = this.drvExplorer.treeFolder.Root;
					for (int j = path.Count - 1; j >= 0; j--)
					{
						if (!this.drvExplorer.TempFiles[path[j]].IsFile)
						{
							foreach (_explorer.Tree.TreeNodeAdv treeNodeAdv in currentNode.Children)
							{
								_explorer.Tree.Node node = (_explorer.Tree.Node)treeNodeAdv.Tag;
								string nodeText = node.Text;
								if (nodeText == (this.drvExplorer.TempFiles[path[j]].IsMonth ? CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(this.drvExplorer.TempFiles[path[j]].Name)) : this.drvExplorer.TempFiles[path[j]].Name))
								{
									treeNodeAdv.Expand();
									currentNode = treeNodeAdv;
									break;
								}
							}
						}
					}
					this.drvExplorer.treeFolder.SelectedNode = currentNode;
					this.drvExplorer.treeFolder.EndUpdate();
					int rowIndex = -1;
					for (int i = 0; i < this.drvExplorer.list.Count; i++)
					{
						if (this.drvExplorer.list[i].FileReference == fileReference)
						{
							rowIndex = i;
						}
					}
					if (rowIndex > -1)
					{
						this.drvExplorer.childLV.EnsureVisible(rowIndex);
						this.drvExplorer.childLV.Items[rowIndex].Selected = true;
					}
					else
					{
					    frmMain.myForm.mylog.CreateMessage(Constants.FindResult_FailedLocate, FileRecoveryWizard.Classes.Log.LogType.warning);
					}
				}
			}
			catch
			{
				this.drvExplorer.treeFolder.EndUpdate();
                frmMain.myForm.mylog.CreateMessage(Constants.FindResult_FailedPath, FileRecoveryWizard.Classes.Log.LogType.error);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// VirtualMode with OwnerDraw means rows come only from RetrieveVirtualItem, which is
		/// hooked in Init, and are painted by the draw handlers. With MultiSelect off,
		/// SelectedIndices[0] is the only selection the handlers read.
		/// </summary>
		private void InitializeComponent()
		{
			this.fresultView = new FileRecoveryWizard.Controls.ucFindResult.FlickerFreeListView();
			base.SuspendLayout();
			this.fresultView.BorderStyle = BorderStyle.FixedSingle;
			this.fresultView.CheckBoxes = true;
			this.fresultView.Dock = DockStyle.Fill;
			this.fresultView.FullRowSelect = true;
			this.fresultView.GridLines = true;
			this.fresultView.HideSelection = false;
			this.fresultView.Location = new Point(0, 0);
			this.fresultView.MultiSelect = false;
			this.fresultView.Name = "fresultView";
			this.fresultView.OwnerDraw = true;
			this.fresultView.Size = new Size(828, 188);
			this.fresultView.TabIndex = 0;
			this.fresultView.UseCompatibleStateImageBehavior = false;
			this.fresultView.View = View.Details;
			this.fresultView.VirtualMode = true;
			this.fresultView.ColumnClick += new ColumnClickEventHandler(this.fresultView_ColumnClick);
			this.fresultView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.fresultView_DrawColumnHeader);
			this.fresultView.DrawSubItem += new DrawListViewSubItemEventHandler(this.fresultView_DrawSubItem);
			this.fresultView.KeyUp += new KeyEventHandler(this.fresultView_KeyUp);
			this.fresultView.MouseClick += new MouseEventHandler(this.fresultView_MouseClick);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.fresultView);
			base.Name = "ucFindResult";
			base.Size = new Size(828, 188);
			base.Load += new EventHandler(this.ucFindResult_Load);
			base.ResumeLayout(false);
		}
	}
}
