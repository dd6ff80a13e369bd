/*
 * Holds one skill's id and type plus two lists of action nodes, attack and injure, which are
 * filled while XML is parsed. A private flag records which section is open. SetAttackNodeFlag or
 * SetInjureNodeFlag opens a section, SetAction appends to the matching list, and ClearNodeFlag
 * closes it. SetAttribute must run first because it creates both lists.
 */
using System.Collections.Generic;
using Mono.Xml;
using UnityEngine;

public class SkillAssetInfo
{

}

public class SkillConfigInfo
{
    private enum NodeType
    {
        NODE_TYPE_NULL = 0,
        NODE_TYPE_ATTACK = 1,
        NODE_TYPE_INJURE = 2
    }
	

	public int id;        // 技能 id
    public int type;      // 技能类型

    private List<BaseActionNode> _attackNodes;
    private List<BaseActionNode> _injuerNodes;

    /// <summary>
    /// Defaults to NODE_TYPE_NULL, the enum's 0 value, so a new instance accepts no actions until a
    /// flag is set.
    /// </summary>
    private NodeType _curNodeType;

	
    public SkillConfigInfo()
	{
	}

    /// <summary>
    /// Returns null until SetAttribute has run.
    /// </summary>
    public List<BaseActionNode> getAttackNodes()
    {
        return _attackNodes;
    }

    public List<BaseActionNode> getInjureNodes()
    {
        return _injuerNodes;
    }



    public void SetAttribute(SmallXmlParser.IAttrList attrList)
    {
        // int.Parse throws if id or type is missing or is not a whole number, so a malformed skill
        // element stops here.
        id = int.Parse(attrList.GetValue("id"));
        type = int.Parse(attrList.GetValue("type"));

        _attackNodes = new List<BaseActionNode>();
        _injuerNodes = new List<BaseActionNode>();
    }


    public void ClearNodeFlag()
    {
        _curNodeType = NodeType.NODE_TYPE_NULL;
    }

    public void SetAttackNodeFlag()
    {
        // Opening a section while another is open is logged, but the new flag still replaces the
        // old one.
        if( _curNodeType != NodeType.NODE_TYPE_NULL)
        {
            Debug.LogError("Parser Battle Attack Node Error !!! ");
        }

        _curNodeType = NodeType.NODE_TYPE_ATTACK;
    }

    public void SetInjureNodeFlag()
    {
        if (_curNodeType != NodeType.NODE_TYPE_NULL)
        {
            Debug.LogError("Parser Battle Injure Node Error !!! ");
        }

        _curNodeType = NodeType.NODE_TYPE_INJURE;
    }


    public void SetAction( BaseActionNode actionNode)
    {
        if (actionNode == null)
        {
            return;
        }

        // Actions outside an attack or injure section are ignored without logging.
        if( _curNodeType == NodeType.NODE_TYPE_NULL)
        {
            return;
        }

        if (_curNodeType == NodeType.NODE_TYPE_ATTACK)
        {
            _attackNodes.Add(actionNode);
        }
        else if (_curNodeType == NodeType.NODE_TYPE_INJURE)
        {
            _injuerNodes.Add(actionNode);
        }
    }



    

}
