/*
 * Returns bytes read from the Tag of each child that SearchFunction adds under a fresh root node,
 * searching with the address's function, number and central unit and a filter that accepts every
 * set.
 */
using be.cyladex.nbtbase.classes;
using System.Collections.Generic;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms {
    public partial class FormMain : Form {
		public List<byte> GetCentralUnitsWhereAddressIsUsed(TTAdres addressToSearch) {
			TreeNode matchingElements = new TreeNode();
			Dictionary<TTAdres, TreeNode> searchedTreeNodes = new Dictionary<TTAdres, TreeNode>();

			SearchFunction(set => {
				return (true);
			}, addressToSearch.mFnc, addressToSearch.mNr, 0, matchingElements, addressToSearch.CentralUnit, searchedTreeNodes);

			List<byte> centralUnitsWhereAddressIsUsed = new List<byte>();
			foreach (TreeNode node in matchingElements.Nodes) {
				// The unboxing cast needs Tag to hold a boxed byte; any other type throws
				// InvalidCastException.
				centralUnitsWhereAddressIsUsed.Add((byte)node.Tag);
			}
			return centralUnitsWhereAddressIsUsed;
		}

	}
}
