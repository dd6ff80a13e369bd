/*
 * Saves a pet's skill ids in PlayerPrefs and reads them back into a PetSkillInfo list. The ids are
 * stored as one comma-separated string under the key "Pet_" plus the pet id. Writing refuses a
 * null or empty skill list. Reading returns null when the key is absent and skips any entry that
 * does not parse as an int. The BinaryReader and BinaryWriter subclasses add fixed-length ASCII
 * reads and zero-terminated byte strings; the PlayerPrefs helper does not use them.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class PetSkillBinaryReader : BinaryReader
{
    public PetSkillBinaryReader(Stream input) : base(input)
    {
    }

    public PetSkillBinaryReader(Stream input, Encoding encoding) : base(input, encoding)
    {
    }

    /// <summary>
    /// Reads up to length bytes and decodes them as ASCII, so any byte above 127 comes out as '?'.
    /// </summary>
    public string ReadString(int length)
    {
        return Encoding.ASCII.GetString(this.ReadBytes(length));
    }

    public string ReadNullTerminatedString()
    {
        StringBuilder builder = new StringBuilder();
        // Each byte becomes one char and the loop consumes the terminating zero without appending
        // it. A stream that ends before a zero makes ReadByte throw.
        for (byte b = base.ReadByte(); b != 0; b = base.ReadByte())
        {
            builder.Append((char)b);
        }
        return builder.ToString();
    }
}

public class PetSkillBinaryWriter : BinaryWriter
{
    public PetSkillBinaryWriter(Stream output) : base(output)
    {
    }

    public PetSkillBinaryWriter(Stream output, Encoding encoding) : base(output, encoding)
    {
    }

    public void WriteNullTerminatedString(string value)
    {
        for (int i = 0; i < value.Length; i++)
        {
            // Each UTF-16 char is cast to byte, which keeps only its low 8 bits, so characters
            // above 255 are not preserved. An embedded '\0' would end the string early when it is
            // read back.
            base.Write((byte)value[i]);
        }
        base.Write((byte)0);
    }
}

public static class PetSkillHelper
{
    public static string GetKey(string petId_)
    {
        return "Pet_" + petId_;
    }

    public static bool WritePetSkillInfo(string petId_, PetSkillInfo skillInfo)
    {
        if (skillInfo == null)
        {
            return false;
        }

        int count = skillInfo.skills.Count;
        // An empty list returns false without writing, so any value saved earlier under this key
        // stays unchanged.
        if(count == 0)
        {
            return false;
        }
        
        string key = GetKey(petId_);
        StringBuilder sb = new StringBuilder();
        // Writing the first id outside the loop avoids a leading comma; skills [3, 17, 42] are
        // stored as "3,17,42".
        sb.Append(skillInfo.skills[0]);
        for (int i = 1; i < count; ++i)
        {
            sb.Append(',');
            sb.Append(skillInfo.skills[i]);
        }
        Debug.Log("WritePetSkillInfo => " + sb.ToString());
        PlayerPrefs.SetString(key, sb.ToString());
        
        return true;
    }
    
    public static PetSkillInfo ReadPetSkillInfo(string petId_)
    {
        string key = GetKey(petId_);
        if(!PlayerPrefs.HasKey(key))
        {
            return null;
        }

        string skills = PlayerPrefs.GetString(key);
        Debug.Log("ReadPetSkillInfo => " + skills);
        // "3,17,42" splits into three parts. An empty stored string gives one empty part, which
        // fails parsing, is logged and skipped, and leaves an empty list.
        string[] result = skills.Split(',');
        // The constructor ignores its argument and always starts with an empty list.
        PetSkillInfo skillInfo = new PetSkillInfo(0);
        int skillId = 0;
        for(int i = 0 ,count = result.Length; i < count; ++ i)
        {
            if(!int.TryParse(result[i], out skillId))
            {
                Debug.LogError("convert to int ... failed , the content is " + result[i]);
                continue;
            }
            
            skillInfo.skills.Add(skillId);
        }
        
        return skillInfo;
    }
    
    public static bool HasPetSkillInfo(string petId_)
    {
        string key = GetKey(petId_);
        return PlayerPrefs.HasKey(key);
    }
}

public class PetSkillInfo
{
    private List<int> mSkills;
    
    public PetSkillInfo(int unused)
    {
        mSkills = new List<int>();
    }

    public List<int> skills
    {
        get
        {
            return mSkills;
        }
    }
}
