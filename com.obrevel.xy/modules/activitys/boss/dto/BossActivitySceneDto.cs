/*
 * Declares BossActivitySceneDto, a SceneDto that also carries a BossActivityInfoDto.
 */
using com.obrevel.xy.modules.scene.dto;

namespace com.obrevel.xy.modules.activitys.boss.dto
{
    public class BossActivitySceneDto : SceneDto
    {
        public BossActivityInfoDto activityInfo;
    }
}
