/*
 * Holds one item for a detail view and uses its text as the title.
 */
using IxvaVia.Models;
using MvvmHelpers;

namespace IxvaVia.ViewModels
{
	public class ItemDetailViewModel : BaseViewModel
	{
		public Item Item { get; set; }
		public ItemDetailViewModel(Item item = null)
		{
			Title = item?.Text;
			Item = item;
		}
	}
}
