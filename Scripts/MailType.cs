/// <summary>
/// Values of MailDto.type, compared with the int field as they are; a friend request comes as an
/// invite mail.
/// </summary>
public static class MailType
{
    public const int SYSTEM = com.obrevel.xy.modules.mail.dto.MailDto.MailType_System;
    public const int ADD_FRIEND = com.obrevel.xy.modules.mail.dto.MailDto.MailType_Invite;
}
