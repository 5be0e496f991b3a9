// Stand-in for the DevExpress editors: each is the Windows Forms control that does the same job,
// with the members the forms call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public enum CameraMenuItemVisibility
    {
        Auto
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        Squeeze
    }

    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    public class EditorButton
    {
        /// <summary>
        /// The kind is discarded; the ComboBox beneath LookUpEdit draws its own drop-down arrow, so
        /// Buttons has no effect here, unlike DevExpress.
        /// </summary>
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class RadioGroupItem
    {
        private bool _enabled;

        public RadioGroupItem(object value, string description, bool enabled)
        {
            Value = value;
            Description = description;
            _enabled = enabled;
        }

        public object Value { get; }
        public string Description { get; }
        internal Action Changed { get; set; }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                Changed?.Invoke();
            }
        }
    }

    public class LookUpColumnInfo
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.First(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public int Step { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
        public BorderStyles BorderStyle { get; set; }
        public string Caption { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox _owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            _owner = owner;
        }

        public bool ReadOnly
        {
            get => _owner.ReadOnly;
            set => _owner.ReadOnly = value;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox _owner;

        public RepositoryItemCheckEdit(CheckBox owner)
        {
            _owner = owner;
        }

        public string Caption
        {
            get => _owner.Text;
            set => _owner.Text = value;
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private readonly PictureBox _owner;

        public RepositoryItemPictureEdit(PictureBox owner)
        {
            _owner = owner;
        }

        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public PictureSizeMode SizeMode
        {
            // Squeeze maps to Zoom, which also enlarges small images, unlike DevExpress Squeeze,
            // which only shrinks images larger than the box; the property has no getter.
            set => _owner.SizeMode = value == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
                : value == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup(RadioGroup owner)
        {
            Items = new RadioGroupItemCollection(owner);
        }

        public int Columns { get; set; }
        public RadioGroupItemCollection Items { get; }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        private readonly RadioGroup _owner;

        public RadioGroupItemCollection(RadioGroup owner)
        {
            _owner = owner;
        }

        public new void AddRange(IEnumerable<RadioGroupItem> items)
        {
            base.AddRange(items);
            _owner.Rebuild();
        }
    }

    /// <summary>
    /// The rows of a LookUpEdit: DataSource shown by DisplayMember, valued by ValueMember.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        private readonly LookUpEdit _owner;
        private object _dataSource;

        public RepositoryItemLookUpEdit(LookUpEdit owner)
        {
            _owner = owner;
        }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        /// <summary>
        /// Stored only: an empty selection shows blank, unlike DevExpress, which shows NullText.
        /// </summary>
        public string NullText { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }

        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                _owner.Items.Clear();
                if (value is IEnumerable rows)
                {
                    _owner.Items.AddRange(rows.Cast<object>().ToArray());
                }
            }
        }

        /// <summary>
        /// A visible column for each public property of the rows.
        /// </summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            var type = ListBindingHelper.GetListItemType(DataSource);
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(type))
            {
                Columns.Add(new LookUpColumnInfo { FieldName = p.Name, Caption = p.Name });
            }
        }

        internal object Value(object row, string member)
        {
            return string.IsNullOrEmpty(member) ? row : TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
        }

        /// <summary>
        /// The visible columns of a row, as the drop-down shows it.
        /// </summary>
        internal string RowText(object row)
        {
            var visible = Columns.Where(c => c.Visible).ToList();
            if (visible.Count == 0)
            {
                return Convert.ToString(Value(row, DisplayMember));
            }

            // All visible columns are joined into one line per row with three spaces, unlike the
            // DevExpress drop-down, which shows them as a grid with headers.
            return string.Join("   ", visible.Select(c => new FormatInfo { FormatType = c.FormatType, FormatString = c.FormatString }
                .Format(Value(row, c.FieldName))));
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public class FormIconOptions
    {
        private readonly Form _form;

        public FormIconOptions(Form form)
        {
            _form = form;
        }

        public Icon Icon
        {
            get => _form.Icon;
            set => _form.Icon = value;
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        /// <summary>
        /// Vertical keeps the width and wraps the text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            // Default and Horizontal turn AutoSize on; Vertical and None turn it off, so with
            // Vertical the height stays fixed, unlike DevExpress, where it grows to fit the
            // wrapped text.
            set => AutoSize = value != LabelAutoSizeMode.Vertical && value != LabelAutoSizeMode.None;
        }
    }

    public class SimpleButton : Button
    {
        public SuperToolTip SuperTip
        {
            set => SuperToolTip.Attach(this, value);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class HyperlinkLabelControl : LinkLabel
    {
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }
        public object MenuManager { get; set; }

        /// <summary>
        /// Reads back as Text, so a number assigned comes back as a string, unlike DevExpress
        /// TextEdit, which keeps the object assigned.
        /// </summary>
        public object EditValue
        {
            get => Text;
            set => Text = Convert.ToString(value);
        }

        public SuperToolTip SuperTip
        {
            set => SuperToolTip.Attach(this, value);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }
        public object MenuManager { get; set; }

        public object EditValue
        {
            get => Checked;
            set => Checked = Convert.ToBoolean(value);
        }

        public SuperToolTip SuperTip
        {
            set => SuperToolTip.Attach(this, value);
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            Properties = new RepositoryItemPictureEdit(this);
        }

        public RepositoryItemPictureEdit Properties { get; }
        public object MenuManager { get; set; }

        /// <summary>
        /// An Image, or the bytes of one.
        /// </summary>
        public object EditValue
        {
            get => Image;
            set => Image = value is byte[] bytes ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>
        /// The selected item itself.
        /// </summary>
        public new object SelectedValue => SelectedItem;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LookUpEdit : ComboBox
    {
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
            Properties = new RepositoryItemLookUpEdit(this);
            Format += (s, e) => e.Value = Properties.RowText(e.ListItem);
        }

        public RepositoryItemLookUpEdit Properties { get; }

        /// <summary>
        /// The ValueMember value of the chosen row; setting it chooses the row that has it.
        /// </summary>
        public object EditValue
        {
            get => SelectedItem == null ? null : Properties.Value(SelectedItem, Properties.ValueMember);
            // A value no row holds gives index -1, clearing the selection so the getter returns
            // null, unlike DevExpress, which keeps the value assigned.
            set => SelectedIndex = Items.Cast<object>().ToList()
                .FindIndex(r => Equals(Properties.Value(r, Properties.ValueMember), value));
        }

        /// <summary>
        /// The DisplayMember text of the chosen row.
        /// </summary>
        public new string Text => SelectedItem == null ? "" : Convert.ToString(Properties.Value(SelectedItem, Properties.DisplayMember));

        public SuperToolTip SuperTip
        {
            set => SuperToolTip.Attach(this, value);
        }
    }

    public class RadioGroup : Panel
    {
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private int _selectedIndex = -1;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup(this);
        }

        public event EventHandler SelectedIndexChanged;
        public RepositoryItemRadioGroup Properties { get; }
        public object MenuManager { get; set; }

        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                if (value == _selectedIndex)
                {
                    return;
                }

                _selectedIndex = value;
                for (var i = 0; i < _buttons.Count; i++)
                {
                    _buttons[i].Checked = i == value;
                }

                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void Rebuild()
        {
            Controls.Clear();
            _buttons.Clear();
            foreach (var item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoCheck = false };
                // A click selects the first item holding the clicked item's value.
                button.Click += (s, e) => SelectedIndex = Properties.Items.FindIndex(i => Equals(i.Value, item.Value));
                item.Changed = () => button.Enabled = item.Enabled;
                _buttons.Add(button);
                Controls.Add(button);
            }

            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var columns = Math.Max(1, Properties.Columns);
            var width = ClientSize.Width / columns;
            for (var i = 0; i < _buttons.Count; i++)
            {
                // Rows sit a fixed 24 pixels apart from the top whatever the control's height,
                // unlike DevExpress, which spreads items over the height; with Columns 2 and a
                // 300-pixel client width, item 3 lands at x 152, y 26, 146 wide.
                _buttons[i].SetBounds(i % columns * width + 2, i / columns * 24 + 2, width - 4, 22);
            }
        }
    }
}
