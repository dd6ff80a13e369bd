/*
 * Declares BossUpdateNotify, which holds bossHp, damage, and the attacker's long id and name.
 */
using System;

namespace com.obrevel.xy.modules.activitys.boss.dto
{
    public class BossUpdateNotify
    {
        public int bossHp;
        public int damage;
        public long attackerId;
        public String attackerName;
    }
}
