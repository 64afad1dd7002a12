/*
 * Search box for a menu change document editor. Navigation and refresh pass the lowercased search
 * text to the editor, and do nothing beyond the base behaviour while no editor is assigned.
 */
using System;
using System.ComponentModel;
using Brarovo.UI.Common;

namespace Brarovo.UI
{
	public class MenuSearchControl : BrarovoSearchControl
	{
		public MenuSearchControl()
		{
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MenuSearchControl));
			((ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// textEditSearch.Properties
			// 
			this.textEditSearch.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.textEditSearch.Properties.Appearance.Options.UseBackColor = true;
			// 
			// buttonPrev
			// 
			this.buttonPrev.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonPrev.Appearance.BackColor2 = System.Drawing.Color.Transparent;
			this.buttonPrev.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.buttonPrev.Appearance.ForeColor = System.Drawing.Color.Transparent;
			this.buttonPrev.Appearance.Options.UseBackColor = true;
			this.buttonPrev.Appearance.Options.UseBorderColor = true;
			this.buttonPrev.Appearance.Options.UseForeColor = true;
			// 
			// buttonNext
			// 
			this.buttonNext.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonNext.Appearance.BackColor2 = System.Drawing.Color.Transparent;
			this.buttonNext.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.buttonNext.Appearance.ForeColor = System.Drawing.Color.Transparent;
			this.buttonNext.Appearance.Options.UseBackColor = true;
			this.buttonNext.Appearance.Options.UseBorderColor = true;
			this.buttonNext.Appearance.Options.UseForeColor = true;
			// 
			// buttonClearSearch
			// 
			this.buttonClearSearch.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonClearSearch.Appearance.BackColor2 = System.Drawing.Color.Transparent;
			this.buttonClearSearch.Appearance.BorderColor = System.Drawing.Color.Transparent;
			this.buttonClearSearch.Appearance.ForeColor = System.Drawing.Color.Transparent;
			this.buttonClearSearch.Appearance.Options.UseBackColor = true;
			this.buttonClearSearch.Appearance.Options.UseBorderColor = true;
			this.buttonClearSearch.Appearance.Options.UseForeColor = true;
			// 
			// MenuSearchControl
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "MenuSearchControl";
			((ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Документ блюд, в котором осуществляется поиск по меню
		/// </summary>
		public MenuChangesDocumentEditor MenuChangesDocumentEditor { get; set; }

		protected override void RefreshNavigation()
		{
			base.RefreshNavigation();
			// Refresh searches again from the first record and colours the text by whether a match
			// was found.
			if (MenuChangesDocumentEditor != null)
				SetTextColor(FindNextRecord(true));
		}


		protected override void Previous()
		{
			base.Previous();
			if (MenuChangesDocumentEditor != null)
				MenuChangesDocumentEditor.SelectPrevRecord(SearchString.ToLower());
		}

		protected override void Next()
		{
			base.Next();
			FindNextRecord(false);
		}

		protected override void Stop()
		{
			base.Stop();
		}


		private bool FindNextRecord(bool fromStart)
		{
			if (MenuChangesDocumentEditor == null)
				return false;
			return MenuChangesDocumentEditor.SelectNextRecord(fromStart, SearchString.ToLower());
		}
	}
}
