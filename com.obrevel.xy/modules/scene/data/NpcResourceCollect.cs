/*
 * Resource-collection NPC config that extends NpcVariable with a resourceId. The resource property
 * resolves that id to a GuildBattleResourceConfig through DataCache on first read and keeps the
 * result until it is reassigned.
 */
using com.obrevel.xy.modules.guild.data;

namespace com.obrevel.xy.modules.scene.data
{
    public class NpcResourceCollect : NpcVariable
    {

        /// <summary>
        /// 资源编号
        /// </summary>
        public int resourceId;

        private GuildBattleResourceConfig _resource;

        public GuildBattleResourceConfig resource
        {
            get
            {
                if (_resource != null)
                {
                    return _resource;
                }

                _resource = DataCache.getDtoByCls<GuildBattleResourceConfig>(resourceId);
                return _resource;
            }
            set { _resource = value; }
        }

    }
}
