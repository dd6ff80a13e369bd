/*
 * Turns the attributes of an XML effect element into typed effect nodes, one subclass per effect
 * kind. The base constructor reads type and playTime, and each subclass constructor then reads its
 * own attributes from the same attribute list. Every attribute is read with a fallback value
 * handed to an inherited helper. Each subclass carries a TYPE constant naming its kind and
 * overrides getLabel with a translated label, sometimes followed by a name, and getEditorClass
 * with its editor class name.
 */
using Mono.Xml;

//添加特效节点时务必修改一下几点
//新添加特效节点务必在此类中加入如下内容(不然编辑器找不到)
//public const string TYPE = "sound"; //xml表的类型


public class BaseEffectNode : BattleConfigNode
{
    public string type;

    public float playTime;

    public BaseEffectNode(SmallXmlParser.IAttrList attr)
    {
        // Every effect reads type and playTime here, before the subclass constructor body runs, so
        // subclasses do not read them again.
        type = getMiniNodeAttributeToString(attr.GetValue("type"), string.Empty);
        playTime = getMiniNodeAttributeToFloat(attr.GetValue("playTime"), 0);
    }

    public override string getLabel()
    {
        // The base label is the raw type string; subclasses return a translated label instead.
        return type;
    }

    public override string getEditorClass()
    {
        return string.Empty;
    }
}

//身体抖动效果
public class BodyShakeEffectNode : BaseEffectNode
{
    /// <summary>
    /// Each TYPE string in this file is different, so a kind maps to at most one effect class here.
    /// </summary>
    public const string TYPE = "bodyShake";

    public float delayTime;

    public BodyShakeEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        // The delayTime fallback is 0, as for the other delay fields in this file, except
        // TrailEffectNode, which uses 3.0.
        delayTime = getMiniNodeAttributeToFloat(attr.GetValue("delayTime"), 0);
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("身体抖动");
    }

    public override string getEditorClass()
    {
        return "BodyShakeEffectNodeEditor";
    }
}

//位移
public class BodyShiftEffectNode : BaseEffectNode
{
    public const string TYPE = "bodyShift";

    public int aspect;
    public float distance;
    public float time;

    public BodyShiftEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        // aspect is kept as a raw integer; this class gives no meaning to its values.
        aspect = getMiniNodeAttributeToInt(attr.GetValue("aspect"), 0);
        distance = getMiniNodeAttributeToFloat(attr.GetValue("distance"), 0);
        time = getMiniNodeAttributeToFloat(attr.GetValue("time"), 0);
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("身体移动");
    }

    public override string getEditorClass()
    {
        return "BodyShiftEffectNodeEditor";
    }
}


//摄像机特效节点
public class CameraEffectNode : BaseEffectNode
{
    public const string TYPE = "camera";

    public string name;
    public bool loop;
    public bool follow;

    public CameraEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        // Camera effects carry their own name, which getLabel appends to the translated prefix.
        name = getMiniNodeAttributeToString(attr.GetValue("name"), string.Empty);
        loop = getMiniNodeAttributeToBool(attr.GetValue("loop"), false);
        follow = getMiniNodeAttributeToBool(attr.GetValue("follow"), false);
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("摄像机 ") + name;
    }

    public override string getEditorClass()
    {
        return "CameraEffectNodeEditor";
    }
}

/// <summary>
/// Ghost effects hold a delay, trailing settings, a scale, and color, alpha and blend mode values,
/// all read in the constructor.
/// </summary>
public class GhostEffectNode : BaseEffectNode
{
    public const string TYPE = "ghost";
    public float delayTime;

    public bool trailing;
    public float gapFrame;
    public float trailingDelayTime;
    public float scale;

    public string color;
    public float alpha;
    public string blendMode;
    
    public GhostEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        delayTime = getMiniNodeAttributeToFloat(attr.GetValue("delayTime"), 0);

        trailing = getMiniNodeAttributeToBool(attr.GetValue("trailing"), false);
        gapFrame = getMiniNodeAttributeToFloat(attr.GetValue("gapFrame"), 0);
        trailingDelayTime = getMiniNodeAttributeToFloat(attr.GetValue("trailingDelayTime"), 0);
        // A scale of 0 is stored unchanged here, unlike NormalEffectNode, which replaces 0 with
        // 100.
        scale = getMiniNodeAttributeToFloat(attr.GetValue("scale"), 0);

        // color and blendMode stay as raw strings read with an empty fallback; no conversion is
        // done on them here.
        color = getMiniNodeAttributeToString(attr.GetValue("color"), string.Empty);
        alpha = getMiniNodeAttributeToFloat(attr.GetValue("alpha"), 0);
        blendMode = getMiniNodeAttributeToString(attr.GetValue("blendMode"), string.Empty);
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("残影");
    }

    public override string getEditorClass()
    {
        return "GhostEffectNodeEditor";
    }
}

public class HideEffectNode : BaseEffectNode
{
    public const string TYPE = "hide";
    public float delayTime;

    public HideEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        // Only a delay is read for hide effects; playTime from the base constructor is the other
        // timing value.
        delayTime = getMiniNodeAttributeToFloat(attr.GetValue("delayTime"), 0);
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("隐身");
    }

    public override string getEditorClass()
    {
        return "HideEffectNodeEditor";
    }
}

//特效节点
public class NormalEffectNode : BaseEffectNode
{
    public const string TYPE = "normal";

    /// <summary>
    /// name is the effect's own identifier and is also shown after the translated prefix in
    /// getLabel.
    /// </summary>
    public string name;
    public float delayTime;
    public int target;
    public string mount;
    public bool loop;
    public int loopCount;
    public bool follow;
    /// <summary>
    /// scale is an integer here, not a float as in GhostEffectNode.
    /// </summary>
    public int scale;

    public bool fly;
    public int flyTarget;
    public float flyTime;
    public float offX; //效果相对角色口挂载点的偏移
    public float offY;
    public float offZ;
    public int rotX;
    public int rotY;
    public int rotZ;

    public float flyOffX;
    public float flyOffY;
    public float flyOffZ;
    public string flyMount;

    public NormalEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        name = getMiniNodeAttributeToString(attr.GetValue("name"), string.Empty);
        delayTime = getMiniNodeAttributeToFloat(attr.GetValue("delayTime"), 0);
        target = getMiniNodeAttributeToInt(attr.GetValue("target"), 0);
        mount = getMiniNodeAttributeToString(attr.GetValue("mount"), string.Empty);
        loop = getMiniNodeAttributeToBool(attr.GetValue("loop"), false);
        loopCount = getMiniNodeAttributeToInt(attr.GetValue("loopCount"), 0);
        follow = getMiniNodeAttributeToBool(attr.GetValue("follow"), false);
        scale = getMiniNodeAttributeToInt(attr.GetValue("scale"), 0);
        // An explicit 0 and the 0 fallback handed to the helper both become 100, so scale="0"
        // yields 100 while scale="50" stays 50.
        if (scale == 0)
        {
            scale = 100;
        }
        
        // fly, flyTarget, flyTime and the flyOff and flyMount fields are read together, with
        // fallbacks of false, 0 or empty.
        fly = getMiniNodeAttributeToBool(attr.GetValue("fly"), false);
        flyTarget = getMiniNodeAttributeToInt(attr.GetValue("flyTarget"), 0);
        flyTime = getMiniNodeAttributeToFloat(attr.GetValue("flyTime"), 0);

        offX = getMiniNodeAttributeToFloat(attr.GetValue("offX"), 0);
        offY = getMiniNodeAttributeToFloat(attr.GetValue("offY"), 0);
        offZ = getMiniNodeAttributeToFloat(attr.GetValue("offZ"), 0);
        // Rotations are read as integers, while offsets are read as floats.
        rotX = getMiniNodeAttributeToInt(attr.GetValue("rotX"), 0);
        rotY = getMiniNodeAttributeToInt(attr.GetValue("rotY"), 0);
        rotZ = getMiniNodeAttributeToInt(attr.GetValue("rotZ"), 0);
        flyOffX = getMiniNodeAttributeToFloat(attr.GetValue("flyOffX"), 0);
        flyOffY = getMiniNodeAttributeToFloat(attr.GetValue("flyOffY"), 0);
        flyOffZ = getMiniNodeAttributeToFloat(attr.GetValue("flyOffZ"), 0);
        flyMount = getMiniNodeAttributeToString(attr.GetValue("flyMount"), string.Empty);
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("特效 ") + name;
    }

    public override string getEditorClass()
    {
        return "NormalEffectNodeEditor";
    }
}

//震屏
public class ScreenShakeEffectNode : BaseEffectNode
{
    public const string TYPE = "screenShake";

    public float delayTime;
    /// <summary>
    /// power is an integer read with a 0 fallback; no range is enforced here.
    /// </summary>
    public int power;

    public ScreenShakeEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        delayTime = getMiniNodeAttributeToFloat(attr.GetValue("delayTime"), 0);
        power = getMiniNodeAttributeToInt(attr.GetValue("power"), 0);
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("震屏");
    }

    public override string getEditorClass()
    {
        return "ScreenShakeEffectNodeEditor";
    }
}

//显示伤害效果
public class ShowInjureEffectNode : BaseEffectNode
{
    public const string TYPE = "showInjure";
    public int batterIndex; //受击索引

    public ShowInjureEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("显示伤害效果");
    }

    public override string getEditorClass()
    {
        return "ShowInjureEffectNodeEditor";
    }
}

public class SoundEffectNode : BaseEffectNode
{
    public const string TYPE = "sound";

    public string sound;
    public int volume;
    public SoundEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        // TYPE is "sound", so the sound field is read from the attribute named sound, the same
        // word as the kind.
        sound = getMiniNodeAttributeToString(attr.GetValue(TYPE), string.Empty);
        // volume is an integer with a 0 fallback; no clamping happens here.
        volume = getMiniNodeAttributeToInt(attr.GetValue("volume"), 0);

    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("音效");
    }

    public override string getEditorClass()
    {
        return "SoundEffectNodeEditor";
    }
}

//播放受击
public class TakeDamageEffectNode : BaseEffectNode
{
    public const string TYPE = "takeDamage";

    /// <summary>
    /// Take-damage effects add no attributes of their own; only type and playTime from the base are
    /// read.
    /// </summary>
    public TakeDamageEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("播放受击");
    }

    public override string getEditorClass()
    {
        return "TakeDamageEffectNodeEditor";
    }
}

//拖尾
public class TrailEffectNode : BaseEffectNode
{
    public const string TYPE = "trail";
    public float delayTime;
    /// <summary>
    /// The constructor overwrites this initializer with the same "FFFFFF" fallback, so the
    /// initializer only holds until the constructor body runs.
    /// </summary>
    public string color = "FFFFFF";
    public string matName;
    public float alpha;
    public float trailTime;
    /// <summary>
    /// Both mount fields start empty and are read again in the constructor with an empty fallback.
    /// </summary>
    public string mountTrailStart=string.Empty;//拖尾起点挂点
    public string mountTrailEnd=string.Empty ;//拖尾终点挂点

    public TrailEffectNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {
        // Trail effects use non-zero fallbacks, unlike the rest of this file: delayTime 3.0,
        // matName weaponTrail01, alpha 1.0 and trailTime 0.3.
        delayTime = getMiniNodeAttributeToFloat(attr.GetValue("delayTime"), 3.0f);
        matName = getMiniNodeAttributeToString(attr.GetValue("matName"), "weaponTrail01");
        color = getMiniNodeAttributeToString(attr.GetValue("color"), "FFFFFF");
        alpha = getMiniNodeAttributeToFloat(attr.GetValue("alpha"), 1.0f);
        trailTime = getMiniNodeAttributeToFloat(attr.GetValue("trailTime"), 0.3f);
        mountTrailStart = getMiniNodeAttributeToString(attr.GetValue("mountTrailStart"),string.Empty );
        mountTrailEnd = getMiniNodeAttributeToString(attr.GetValue("mountTrailEnd"), string.Empty);
    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("拖尾");
    }

    public override string getEditorClass()
    {
        return "TrailEffectNodeEditor";
    }
}
