/*
 * Turns the attributes of an XML action element into typed action nodes, each holding a list of
 * effect nodes and reporting a label and an editor class name. The base constructor creates the
 * effect list and then calls the virtual ParseActionAttr. Each subclass override reads its own
 * attributes and then calls the base version, which fills type, name and the three rotations.
 * Effects are appended later through initEffectNodes.
 */
using System.Collections.Generic;
using Mono.Xml;

//添加动作节点时务必修改一下几点
//新添加Action节点务必在此类中加入如下内容(不然编辑器找不到)
//public const string TYPE = "move"; //xml表的类型

public class BaseActionNode : BattleConfigNode
{
    public string type;
    public string name;
    public int rotateX;
    public int rotateY;
    public int rotateZ;

    public List<BaseEffectNode> effects;

    public BaseActionNode(SmallXmlParser.IAttrList attr)
    {
        // The list must exist before ParseActionAttr runs and before any initEffectNodes call, so
        // it is created first.
        effects = new List<BaseEffectNode>();
        // This is a virtual call from the constructor, so a subclass override runs before the
        // subclass constructor body; that is why those bodies are empty.
        ParseActionAttr(attr);
    }

    protected virtual void ParseActionAttr(SmallXmlParser.IAttrList attr)
    {
        type = getMiniNodeAttributeToString(attr.GetValue("type"), string.Empty);
        name = getMiniNodeAttributeToString(attr.GetValue("name"), string.Empty);
        rotateX = getMiniNodeAttributeToInt(attr.GetValue("rotateX"), 0);
        rotateY = getMiniNodeAttributeToInt(attr.GetValue("rotateY"), 0);
        rotateZ = getMiniNodeAttributeToInt(attr.GetValue("rotateZ"), 0);
    }

    /// <summary>
    /// A null effect is logged with this action's name and dropped, so this method never adds a
    /// null entry.
    /// </summary>
    public void initEffectNodes(BaseEffectNode effectNode)
    {
        if (effectNode == null)
        {
            GameDebuger.Log("BaseActionNode effectNode is Null : " + name, true);
            return;
        }

        if (effects != null)
        {
            effects.Add(effectNode);
        }
    }

    /// <summary>
    /// The base label is the raw type attribute; subclasses replace it with a translated prefix
    /// followed by name.
    /// </summary>
    public override string getLabel()
    {
        return type;
    }

    public override string getEditorClass()
    {
        // The base node has no editor class and returns an empty string; every subclass here
        // overrides this with its own editor class name.
        return string.Empty;
    }
}

//移动动作节点
public class MoveActionNode : BaseActionNode
{
    public const string TYPE = "move";

    public float time;
    public float distance;
    public bool center;

    public MoveActionNode(SmallXmlParser.IAttrList attr): base(attr)
    {
    
    }

    protected override void ParseActionAttr(SmallXmlParser.IAttrList attr)
    {
        // Subclass fields are read before base.ParseActionAttr; the order does not matter because
        // each attribute is read on its own.
        time = getMiniNodeAttributeToFloat(attr.GetValue("time"), 0);
        distance = getMiniNodeAttributeToFloat(attr.GetValue("distance"), 0);
        center = getMiniNodeAttributeToBool(attr.GetValue("center"), false);
        base.ParseActionAttr(attr);

    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("前往移动 ") + name;
    }

    public override string getEditorClass()
    {
        return "MoveActionNodeEditor";
    }

}

//返回移动动作节点
public class MoveBackActionNode : BaseActionNode
{
    public const string TYPE = "moveBack";

    public float time;

    public MoveBackActionNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {

    }

    protected override void ParseActionAttr(SmallXmlParser.IAttrList attr)
    {
        time = getMiniNodeAttributeToFloat(attr.GetValue("time"), 0);

        base.ParseActionAttr(attr);

    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("返回 ") + name;
    }

    public override string getEditorClass()
    {
        return "MoveBackActionNodeEditor";
    }
}

//角色动作节点
public class NormalActionNode : BaseActionNode
{
    public const string TYPE = "normal";

    public float delayTime;
    public int batterIndex; //受击索引

    public NormalActionNode(SmallXmlParser.IAttrList attr)
        : base(attr)
    {

    }

    protected override void ParseActionAttr(SmallXmlParser.IAttrList attr)
    {
        delayTime = getMiniNodeAttributeToFloat(attr.GetValue("delayTime"), 0);
        batterIndex = getMiniNodeAttributeToInt(attr.GetValue("batterIndex"), 0);

        base.ParseActionAttr(attr);

    }

    public override string getLabel()
    {
        return I18nMessagesManager.gettext("动作 ") + name;
    }

    public override string getEditorClass()
    {
        return "NormalActionNodeEditor";
    }
}
