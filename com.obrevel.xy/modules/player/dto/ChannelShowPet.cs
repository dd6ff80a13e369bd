
/*
 * Carries a pet shown in a chat channel: the pet's ids, fighting value and grade, with the
 * ChannelTalk message in ct. The pet's Cultivation record is fetched from DataCache by
 * cultivationId on first read and then cached.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class ChannelShowPet
	{
		public const int ChannelType_CurrentChannel = 0;

		public const int ChannelType_WorldChannel = 1;

		public const int ChannelType_SystemChannel = 2;

		public const int ChannelType_GuildChannel = 3;

		public const int ChannelType_TeamChannel = 4;

		public const int ChannelType_PrivalChannel = 5;

		public const int ChannelShowType_Props = 0;

		public const int ChannelShowType_Equipment = 1;

		public const int ChannelShowType_Pet = 2;

		public string playerPetId;

		public com.obrevel.xy.modules.player.dto.ChannelTalk ct;

		public int fighting;

		public int petId;

		public int petGrade;

		public int cultivationId;

		private com.obrevel.xy.modules.pet.data.Cultivation _cultivation;

		public com.obrevel.xy.modules.pet.data.Cultivation cultivation
		{
			get
			{
				if (_cultivation != null)
				{
					return _cultivation;
				}
				// Only a non-null result is kept, so a missing id is looked up again on every
				// read. Changing cultivationId after a successful read does not refresh the cached
				// record; assign null through the setter to force a new lookup.
				_cultivation = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Cultivation>(cultivationId);
				return _cultivation;
			}
			set
			{
				_cultivation = value;
			}
		}
	}
}
