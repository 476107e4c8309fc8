/*
 * Builds the application's navigation tree from the "mazinga/windows" configuration section and
 * routes Mediator messages to overridable hooks. The constructor stores the view model, registers
 * this object for five message types, then reads the configuration and puts the tree on the view
 * model. ReceiveMessage acquires each message, matches its MessageID against message type names,
 * and calls the matching virtual method. Subclasses supply the real behaviour by overriding these
 * hooks.
 */
using System.Collections.Generic;
using System.Threading;
using System.Configuration;
using mivero.Logger;
using MiveRo.Framework.Collections.Tree;
using MiveRo.Framework.Windows.Messaging;
using MiveRo.Framework.Windows.Messages;
using MiveRo.Framework.Windows.Configuration;
using MiveRo.Framework.Windows.ViewModels;

namespace MiveRo.Framework.Windows.Controllers
{
	public class ApplicationController : IMessageTarget
	{
		/// <summary>
		/// Timeout.Infinite, so ReceiveMessage waits for as long as the message takes to be
		/// acquired.
		/// </summary>
		public const int MESSAGE_TIMEOUT = Timeout.Infinite;

		public IController[] Controllers { get; protected set; }
		public ApplicationViewModel ViewModel { get; protected set; }

		public ApplicationController()	:	this(new ApplicationViewModel())
		{

		}

		public ApplicationController(ApplicationViewModel oViewModel)
		{			
			ViewModel = oViewModel;

			InitializeMessaging();			

			// The as cast yields null if the section is missing or of another type, and
			// InitializeNavigationTree reads the result's map member without checking it for null,
			// so the section must be present.
			WindowsConfiguration oConfig = ConfigurationManager.GetSection("mazinga/windows") as WindowsConfiguration;			
			ViewModel.NavigationTree = this.InitializeNavigationTree(oConfig);
		}

		private void InitializeMessaging()
		{
			Mediator.Register<ActivateControllerMessage>(this);
			Mediator.Register<ShowViewMessage>(this);
			Mediator.Register<ShowMessageBoxMessage>(this);
			Mediator.Register<OpenFileDialogMessage>(this);
			Mediator.Register<SaveFileDialogMessage>(this);
		}

		protected virtual void ActivateController(string sContract)
		{
		}

		protected virtual void OpenViewNormal(BaseViewModel oViewModel, IView oView)
		{
			
		}

		/// <summary>
		/// Unless overridden, child views open the same way as normal views.
		/// </summary>
		protected virtual void OpenViewChild(BaseViewModel oViewModel, IView oView)
		{
			OpenViewNormal(oViewModel, oView);			
		}

		protected virtual void OpenViewDialog(BaseViewModel oViewModel, IView oView)
		{


		}

		private void ParseConfigNavigationNodes(Dictionary<string, TreeNode<NavigationItem>> oNodes, windowsMapNavigationNode[] aNodes)
		{
		}

		private void ParseConfigNavigationLeafs(Dictionary<string, TreeNode<NavigationItem>> oNodes, windowsMapNavigationLeaf[] aNodes)
		{
			for (int nIndex = 0; nIndex < aNodes.Length; nIndex++)
			{
				windowsMapNavigationLeaf node = aNodes[nIndex];
				NavigationItem oNavItem = new NavigationItem()
				{
					Name = node.name,
					Description = node.description,
					IconBig = node.iconBig,
					IconSmall = node.iconSmall,
					Contract = node.contract
				};
				TreeNode<NavigationItem> oTreeNode = new TreeNode<NavigationItem>(oNavItem);
				// The indexer overwrites entries by name, so a later leaf with a duplicate name
				// replaces the earlier one in the dictionary, even if the earlier one was already
				// attached to a parent.
				oNodes[oNavItem.Name] = oTreeNode;

				if (!string.IsNullOrEmpty(node.parent) && !string.IsNullOrEmpty(node.parent))
				{
					oNavItem.IsRoot = false;

					// Parents are looked up as the array is walked, so a parent must come before
					// its child. For example, if leaf B names parent A but is listed before A, a
					// warning is logged and B is dropped: it is marked non-root, so it is never
					// attached to the tree.
					if (oNodes.ContainsKey(node.parent))
						oNodes[node.parent].AppendChildNode(oTreeNode);
					else
						VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Warning, "Invalid application map, the following node will not be added: " + oNavItem.Name);
				}
				else
				{
					oNavItem.IsRoot = true;
				}
			}
		}

		private Tree<NavigationItem> InitializeNavigationTree(WindowsConfiguration oWindowsConfiguration)
		{
			Dictionary<string, TreeNode<NavigationItem>> oNodes = new Dictionary<string, TreeNode<NavigationItem>>();
			Tree<NavigationItem> oTree = new Tree<NavigationItem>();

			if (oWindowsConfiguration.map != null && oWindowsConfiguration.map.navigation != null)
			{
				if (oWindowsConfiguration.map.navigation.node != null)
				{
					this.ParseConfigNavigationNodes(oNodes, oWindowsConfiguration.map.navigation.node);
				}

				if (oWindowsConfiguration.map.navigation.leaf != null)
				{
					this.ParseConfigNavigationLeafs(oNodes, oWindowsConfiguration.map.navigation.leaf);
				}
			}

			// Only nodes marked IsRoot are attached to the tree's root node; other nodes reach the
			// tree only through their parents.
			foreach (string sKey in oNodes.Keys)
			{
				if (oNodes[sKey].Value.IsRoot) oTree.RootNode.AppendChildNode(oNodes[sKey]);
			}

			return oTree;
		}

		#region IMessageTarget Members

		public string Name
		{
			get { return "Mazinga.Application"; }
		}

		public bool IsMessageAccepted(BaseMessage oMsg)
		{
			if (oMsg is ApplicationMessage)
				return true;

			return false;
		}

		public void ReceiveMessage(BaseMessage oMsg)
		{
			// If the message cannot be acquired, it is ignored and is not released.
			if (oMsg.AcquireMessage(MESSAGE_TIMEOUT))
			{
				try
				{
					// Messages are matched by full type name and then cast, so Processed is called
					// only when the cast succeeds.
					if (oMsg.MessageID == typeof(ActivateControllerMessage).FullName)
					{
						ActivateControllerMessage oActivateControllerMessage = oMsg as ActivateControllerMessage;
						if (oActivateControllerMessage != null)
						{
							this.ActivateController(oActivateControllerMessage.Contract);
							oMsg.Processed();
						}
					}
					else if (oMsg.MessageID == typeof(ShowViewMessage).FullName)
					{
						ShowViewMessage oShowViewMessage = oMsg as ShowViewMessage;
						if (oShowViewMessage != null)
						{
							// A mode with no matching case opens nothing, but the message is still
							// marked Processed.
							switch (oShowViewMessage.Mode)
							{
								case ShowViewMessage.Modes.Normal: this.OpenViewNormal(oShowViewMessage.ViewModel, oShowViewMessage.View);	break;
								case ShowViewMessage.Modes.Child: this.OpenViewChild(oShowViewMessage.ViewModel, oShowViewMessage.View); break;
								case ShowViewMessage.Modes.Dialog: this.OpenViewDialog(oShowViewMessage.ViewModel, oShowViewMessage.View); break;
							}
							oMsg.Processed();
						}
					}
					else if (oMsg.MessageID == typeof(ShowMessageBoxMessage).FullName)
					{
					}
					else if (oMsg.MessageID == typeof(OpenFileDialogMessage).FullName)
					{
					}
					else if (oMsg.MessageID == typeof(SaveFileDialogMessage).FullName)
					{
					}
					else
					{
						// Any other ApplicationMessage goes to ReceiveUnhandledMessage, and
						// Processed is not called for it here.
						ApplicationMessage oAppMessage = oMsg as ApplicationMessage;
						if (oAppMessage != null)
						{
							this.ReceiveUnhandledMessage(oAppMessage);
						}
					}
				}
				finally
				{
					// The release runs in finally, so an exception thrown in a hook still frees
					// the acquired message.
					oMsg.ReleaseMessge();
				}
			}
		}

		protected virtual void ReceiveUnhandledMessage(ApplicationMessage oApplicationMessage)
		{

		}

		#endregion
	}
}
