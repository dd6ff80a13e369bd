/*
 * Sets the static LoginManager.DuplicateLogin flag when a DuplicateLoginNotify arrives; the
 * message content is not read.
 */
using System;
using cn.gecko.player.msg;

public class DuplicateLoginNotifyListener : BaseDtoListener
    {
        public DuplicateLoginNotifyListener ()
        {
        }

        protected override Type getDtoClass ()
        {
			return  typeof(DuplicateLoginNotify);
        }

        public override void process (object dto)
        {
			LoginManager.DuplicateLogin = true;
        }
    }
