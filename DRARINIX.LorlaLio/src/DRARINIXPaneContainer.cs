using System;
using System.ComponentModel;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// DRARINIXPaneContainer.
	/// </summary>
	public class DRARINIXPaneContainer : Infragistics.Win.UltraWinTabControl.UltraTabControl, IPaneContainer
	{
		//We will tell the container what document we are currently showing.
		IDocument pCurrentDoc=null;
		private System.ComponentModel.IContainer components;
		
		public DRARINIXPaneContainer()
		{
			InitializeComponent();
			this.Dock= System.Windows.Forms.DockStyle.Fill;
			this.Size=new System.Drawing.Size(197,335);
			base.Style=((Infragistics.Win.UltraWinTabControl.UltraTabControlStyle)(12));
		}
		
		/// <summary>
		/// Umm.. get rid of your junk
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Undock and drop the document reference before the base disposal.
			this.Dock = System.Windows.Forms.DockStyle.None;
			this.pCurrentDoc=null;
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		private void Temp(IPane pane)
		{
			// Any non-null pane that is not a DRARINIXBasePane throws InvalidCastException here.
			if (pane == null)
				return;
			((DRARINIXBasePane)pane).SetCurrentDocument(pCurrentDoc);
		}
		#region IPaneContainer Members

		/// <summary>
		/// Once we add the next pane lets recalculate our docking locations.
		/// </summary>
		/// <param name="panel"></param>
		public void AddPane(IPane panel)
		{
			bool bol=false;
			// GetPanel must return an UltraTabPageControl. A pane that is not a DRARINIXTreeBase
			// must be a FeatureBase, or the cast below throws.
			UltraTabPageControl pagecontrol = (UltraTabPageControl)panel.GetPanel();
			
			//Because the feature base does not have panels per say, we need to make sure that the panel has the same name as the Base 
			//Doing this makes sure we can remove the panel later.
			if (panel is DRARINIXTreeBase)
				pagecontrol.Name=((DRARINIXTreeBase)panel).Name;
			else
				pagecontrol.Name=((FeatureBase)panel).Name;
			
			//Tabs are painted in reversed order.. hence the reversed loop.
			for (int i = this.Controls.Count; i > 0; i --)
			{
				System.Windows.Forms.Control con = this.Controls[i-1];
				if (con is IPane)
				{
					switch(((IPane)con).GetPaneType())
					{
						case PANETYPE.TREE:
							//We already have a tree.. raise and exception because we dont want multiple tree panels.
							if (bol==false)
								bol=true;
							break;
						case PANETYPE.FEATUREBASEPANEL:
							//if we are trying to add another feature base pane then the last one must be removed
							if (panel.GetPaneType()==PANETYPE.FEATUREBASEPANEL)
								throw new Exception("The previous Pane Should have been removed by now");
							break;
					}
				}
			}
			//if we found we already have a node throw an exception
			if (bol == true && panel.GetPaneType()== PANETYPE.TREE)
				throw new Exception("Cannot have more than one entity tree");

			// The pane gets the current document only here, when it is added; a later SetDocument
			// does not reach panes already added.
			this.Temp(panel);
			
			//Create a tab as a Tree is the Base Feature/Panel that will always be locked down.
			UltraTab pTab = new UltraTab();
			pTab.TabPage = pagecontrol;
			// The page name doubles as the tab key; RemovePane looks the tab up by that same name.
			pTab.Key = pagecontrol.Name;
			
			Infragistics.Win.Appearance a = new Appearance();
			a.ImageHAlign = Infragistics.Win.HAlign.Center;
			a.ImageVAlign = Infragistics.Win.VAlign.Middle;
			pTab.Appearance = a;

			this.Tabs.Add(pTab);
			//If the feature is a tree then set the background style of its image.
			//Note no reason to refresh.. makes scene that it locked from the start and stays locked through...
			if (panel.GetPaneType()==PANETYPE.TREE)
				pTab.Appearance.ImageBackgroundStyle = ((Infragistics.Win.ImageBackgroundStyle)(1));
			
			this.Controls.Add(pagecontrol);
			// A newly added pane always becomes the selected and active tab.
			this.SelectedTab=this.Tabs[pTab.Key];
			
			this.ActiveTab = this.Tabs[pTab.Key];
			
			
		}

		/// <summary>
		/// If the Feature base pane was removed reset the interaction point.
		/// </summary>
		/// <param name="pane"></param>
		public void RemovePane(IPane pane)
		{
			//If the featurebase will get removed soon, reset the interation point.
			if (pane.GetPaneType() == PANETYPE.FEATUREBASEPANEL)
				FeatureBase.SetInteractionControl(null);

			
			// A pane whose name has no tab is ignored rather than raising an error.
			if(this.Tabs.Exists(((UltraTabPageControl)pane.GetPanel()).Name))
			{
				UltraTab pTab = this.Tabs[((UltraTabPageControl)pane.GetPanel()).Name];
				this.Tabs.Remove(pTab);
				this.Controls.Remove((UltraTabPageControl)pane.GetPanel());
			}
			
		}

		public void SetDocument(IDocument pDoc)
		{
			this.pCurrentDoc=pDoc;
		}

		public IDocument GetDocument()
		{
			return pCurrentDoc; 
		}

		public ArrayList GetPanes()
		{
			return null;
		}
		#endregion


		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion


	}
}
