/*
 * Editor dialog for one external menu item, with text fields bound by property name to the model,
 * an image, a nomenclature update flag and a parent group chooser. Edits flow from the controls
 * into the model, the controller acts on the model, and each PropertyChanged redraws the controls
 * through ShowModel. The showingModel flag keeps that redraw from writing values back into the
 * model. The form disposes the model together with itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Validation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Brarovo.UI.MenuManagement
{
    internal class ExternalHierarchyItemEditor : XtraForm
    {
        private readonly ExternalHierarchyItemEditorModel model;
        private readonly ExternalHierarchyItemEditorController controller;
        /// <summary>
        /// Keyed by model property name. ShowModel and AddText reach those properties through
        /// TypeDescriptor, so each key must name a string property of the model.
        /// </summary>
        private readonly Dictionary<string, TextEdit> textEdits = new Dictionary<string, TextEdit>();
        private bool showingModel;
        private LabelControl labelDishType;
        private CheckEdit checkNeedUpdateByNomenclature;
        private LabelControl labelInformation;
        private LabelControl labelParentGroup;
        private ExternalHierarchyGroupsChooser groupsChooser;
        private SimpleButton btnResetParent;
        private PictureBox pictureImage;
        private SimpleButton btnUploadImage;
        private SimpleButton btnDeleteImage;
        private SimpleButton btnOk;
        private SimpleButton btnDelete;

        public ExternalHierarchyItemEditor(ExternalHierarchyItemEditorModel model)
        {
            this.model = model;
            controller = new ExternalHierarchyItemEditorController(model);
            // Controls must exist before the image is loaded and the model is shown below.
            InitializeComponent();
            controller.LoadImage();
            pictureImage.Image = model.Image;
            labelDishType.Text = model.DishType;
            checkNeedUpdateByNomenclature.Enabled = model.IsProduct;
            var item = model.ExternalHierarchyTreeItem;
            // The item and every group nested under it are left out, so an item cannot become its
            // own ancestor.
            groupsChooser.AddGroupsHierarchy(controller.Groups.Where(g => !IsInside(g, item)));
            groupsChooser.FocusedItem = model.ParentGroup;
            // Subscribed after the initial focus is set, so that assignment does not reach
            // ChangeParent.
            groupsChooser.SelectionChanged += controller.ChangeParent;
            ShowModel();
            model.PropertyChanged += (s, e) => ShowModel();
        }

        private void ShowModel()
        {
            showingModel = true;
            foreach (var pair in textEdits)
            {
                var value = (string)TypeDescriptor.GetProperties(model)[pair.Key].GetValue(model) ?? string.Empty;
                // Skipping equal text leaves the control being typed in untouched.
                if (pair.Value.Text != value)
                {
                    pair.Value.EditValue = value;
                }
            }
            checkNeedUpdateByNomenclature.Checked = model.NeedUpdateByNomenclature;
            var information = new ErrorInfo();
            model.GetPropertyError("NeedUpdateByNomenclature", information);
            // The text that the model reports as an error for the flag is shown as an information
            // note, and only while the flag is set.
            labelInformation.Text = model.NeedUpdateByNomenclature ? information.ErrorText : string.Empty;
            labelParentGroup.Text = "Parent group: " + controller.GetParentName();
            showingModel = false;
        }

        /// <summary>
        /// Walks up from group through ParentId links in controller.Groups and returns true when
        /// item, compared by reference, is the group itself or one of its ancestors.
        /// </summary>
        private bool IsInside(ExternalHierarchyTreeItem group, ExternalHierarchyTreeItem item)
        {
            for (var current = group; current != null; current = controller.Groups.FirstOrDefault(g => g.Id == current.ParentId))
            {
                if (current == item)
                {
                    return true;
                }
            }
            return false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var error = new ErrorInfo();
            // Only the Name property is checked before saving.
            model.GetPropertyError("Name", error);
            if (error.HasError())
            {
                GuiUtil.ShowErrorMessage(this, error.ErrorText);
                return;
            }
            controller.Save();
            DialogResult = DialogResult.OK;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Closes only when the controller reports that the item was removed.
            if (controller.DeleteFromTree())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnUploadImage_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    controller.UploadImage(File.OpenRead(dialog.FileName));
                    // The picture box is refreshed from the model after the controller has taken
                    // the file.
                    pictureImage.Image = model.Image;
                }
            }
        }

        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            controller.DeleteImage();
            pictureImage.Image = null;
        }

        private void btnResetParent_Click(object sender, EventArgs e)
        {
            controller.ResetParent();
            // Refocuses the chooser on the parent the controller restored.
            groupsChooser.FocusedItem = model.ParentGroup;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The model is disposed with the form.
                model.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a caption and an edit as the next table row. The row is Controls.Count / 2 because
        /// each row holds two controls. The label's row is taken before the label is added and the
        /// edit's after, and both give the same row: with 4 controls the label goes to row 2,
        /// making 5, and 5 / 2 is still 2.
        /// </summary>
        private void AddText(TableLayoutPanel table, string caption, string property, bool multiline = false)
        {
            var edit = new TextEdit { Name = "text" + property, Dock = DockStyle.Fill, Multiline = multiline, Height = multiline ? 60 : 20 };
            edit.EditValueChanged += (s, e) =>
            {
                if (!showingModel)
                {
                    // Writes back only for user edits; during ShowModel this would feed the
                    // displayed value back into the model.
                    TypeDescriptor.GetProperties(model)[property].SetValue(model, edit.Text);
                }
            };
            textEdits.Add(property, edit);
            table.Controls.Add(new LabelControl { Text = caption }, 0, table.Controls.Count / 2);
            table.Controls.Add(edit, 1, table.Controls.Count / 2);
        }

        /// <summary>
        /// Rows 0 to 3 (type, name, flag and note) are placed explicitly, so that AddText's
        /// count-based rows continue after them. The Delete button goes into the same panel as OK.
        /// </summary>
        private void InitializeComponent()
        {
            var fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            labelDishType = new LabelControl { Name = "labelDishType" };
            fields.Controls.Add(new LabelControl { Text = "Type" }, 0, 0);
            fields.Controls.Add(labelDishType, 1, 0);
            AddText(fields, "Name", "Name");
            checkNeedUpdateByNomenclature = new CheckEdit { Name = "checkNeedUpdateByNomenclature", Text = "Update from nomenclature", AutoSize = true };
            checkNeedUpdateByNomenclature.CheckedChanged += (s, e) =>
            {
                if (!showingModel)
                {
                    model.NeedUpdateByNomenclature = checkNeedUpdateByNomenclature.Checked;
                }
            };
            labelInformation = new LabelControl { Name = "labelInformation", ForeColor = Color.SteelBlue };
            fields.Controls.Add(new LabelControl(), 0, 2);
            fields.Controls.Add(checkNeedUpdateByNomenclature, 1, 2);
            fields.Controls.Add(new LabelControl(), 0, 3);
            fields.Controls.Add(labelInformation, 1, 3);
            AddText(fields, "Description", "Description", true);
            AddText(fields, "Tags", "Tags");
            AddText(fields, "Additional info", "AdditionalInfo", true);
            AddText(fields, "SEO title", "SeoTitle");
            AddText(fields, "SEO description", "SeoDescription");
            AddText(fields, "SEO keywords", "SeoKeywords");
            AddText(fields, "SEO text", "SeoText", true);

            pictureImage = new PictureBox { Name = "pictureImage", Dock = DockStyle.Top, Height = 140, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            btnUploadImage = new SimpleButton { Name = "btnUploadImage", Text = "Upload image...", Width = 110 };
            btnDeleteImage = new SimpleButton { Name = "btnDeleteImage", Text = "Delete image", Width = 110 };
            btnUploadImage.Click += btnUploadImage_Click;
            btnDeleteImage.Click += btnDeleteImage_Click;
            var imageButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            imageButtons.Controls.AddRange(new Control[] { btnUploadImage, btnDeleteImage });
            labelParentGroup = new LabelControl { Name = "labelParentGroup", Dock = DockStyle.Top, Padding = new Padding(0, 8, 0, 2) };
            groupsChooser = new ExternalHierarchyGroupsChooser { Name = "groupsChooser", Dock = DockStyle.Fill };
            btnResetParent = new SimpleButton { Name = "btnResetParent", Text = "Reset parent group", Dock = DockStyle.Bottom };
            btnResetParent.Click += btnResetParent_Click;
            var side = new Panel { Dock = DockStyle.Right, Width = 260, Padding = new Padding(8, 0, 0, 0) };
            side.Controls.AddRange(new Control[] { groupsChooser, btnResetParent, labelParentGroup, imageButtons, pictureImage });

            Controls.Add(fields);
            Controls.Add(side);
            btnOk = this.AddOkCancel("External menu item", DialogResult.None);
            btnOk.Click += btnOk_Click;
            // No default button: Enter stays in the multi-line texts.
            AcceptButton = null;
            btnDelete = new SimpleButton { Name = "btnDelete", Text = "Delete" };
            btnDelete.Click += btnDelete_Click;
            btnOk.Parent.Controls.Add(btnDelete);
            Padding = new Padding(8);
            ClientSize = new Size(760, 480);
        }
    }
}
