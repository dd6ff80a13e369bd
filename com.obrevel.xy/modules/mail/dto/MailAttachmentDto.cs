/*
 * One attachment: an item id and a count, with the GeneralItem config fetched lazily by itemId and
 * cached. A null result is fetched again on the next read.
 */
using com.obrevel.xy.modules;

using cn.gecko.player.data;


namespace com.obrevel.xy.modules.mail.dto
{
	public class MailAttachmentDto
	{
		public int itemId;
		public int count;

		private GeneralItem _item;
		public GeneralItem item {
			set { this._item= value;}
			get {
				if (_item != null) {
					return _item;
				}
				_item = DataCache.getDtoByCls<GeneralItem>(itemId);
				return _item;
			} 
		}
	}
}
