/*
 * Parses one XML text through callbacks and builds skill configuration objects, registering each
 * one under the key given to LoadXml. Three fields carry state between callbacks: the open skill,
 * the open action and the key. A skill element creates and registers a SkillConfigInfo, and attack
 * and injure elements choose which of its lists receives actions. An action element builds an
 * action node for the skill, and an effect element attaches to the open action. End tags undo
 * these steps, and out-of-place elements are logged and skipped.
 */
using System.IO;
using Mono.Xml;
using UnityEngine;
public class BattleConfigXMLParser : Mono.Xml.SmallXmlParser, Mono.Xml.SmallXmlParser.IContentHandler
{
    public BattleConfigXMLParser(BattleConfigManager manager)
    {
        _battleConfigManager = manager;
    }

    public void LoadXml(string key, string xml)
    {
        // _key must be set before Parse, because the callbacks use it both for registration and
        // for error messages.
        _key = key;
        // The parser is its own content handler, so Parse drives the On* methods below for this
        // text.
        this.Parse((TextReader)new StringReader(xml), (Mono.Xml.SmallXmlParser.IContentHandler)this);
    }

    private BattleConfigManager _battleConfigManager;
    private SkillConfigInfo _curSkillConfigInfo = null;
    private string _key = string.Empty;
    private BaseActionNode _curBaseActionNode = null;

	public void OnStartParsing(SmallXmlParser parser)
	{
	}

	public void OnEndParsing(SmallXmlParser parser)
	{
	}
    
	public void OnStartElement(string name, SmallXmlParser.IAttrList attrs)
	{
        // career elements only wrap skills and change no state, on start or on end.
        if (name == "career")
        {
            return;
        }

        if( name == "skill")
        {
            // A second skill start while one is still open is logged, and no new skill is created.
            if( _curSkillConfigInfo !=null)
            {
                Debug.LogError(string.Format(I18nMessagesManager.gettext("BattleConfigXML - SkillConfigInfo  <OnStartElement - skill>  Parser error， ,  key : {0} "),_key));
                return;
            }
            _curSkillConfigInfo = new SkillConfigInfo();
            _curSkillConfigInfo.SetAttribute(attrs);

            // The skill is registered as soon as it opens; its attack and injure lists are filled
            // afterwards on the same object.
            _battleConfigManager.AddSkillInfoWithKey(_key, _curSkillConfigInfo);

        }
        else if( name == "attack")
        {
            if (_curSkillConfigInfo == null)
            {
                Debug.LogError(string.Format("BattleConfigXML - SkillConfigInfo  <OnStartElement - attack >  Parser error ,  key : {0} " , _key));
                return;                
            }
            _curSkillConfigInfo.SetAttackNodeFlag();

        }
        else if( name == "injure")
        {
            if (_curSkillConfigInfo == null)
            {
                Debug.LogError(string.Format("BattleConfigXML - SkillConfigInfo  <OnStartElement - injure >  Parser error ,  key : {0} ", _key));
                return;
            }
            _curSkillConfigInfo.SetInjureNodeFlag();

        }
        else if( name == "action")
        {
            if (_curSkillConfigInfo == null)
            {
                Debug.LogError(string.Format("BattleConfigXML - SkillConfigInfo  <OnStartElement - action >  Parser error ,  key : {0} ", _key));
                return;
            }

            // The new node stays current until its end tag, so nested effect elements can attach
            // to it.
            _curBaseActionNode = BattleConfigManager.CreateActionNode(name, attrs);
            _curSkillConfigInfo.SetAction(_curBaseActionNode);
        }
        else if (name == "effect")
        {
            // Effects are only accepted inside an open action; an effect outside any action is
            // logged and dropped.
            if (_curBaseActionNode == null)
            {
                Debug.LogError(string.Format("BattleConfigXML - SkillConfigInfo  <OnStartElement - effect >  Parser error ,  key : {0} ", _key));
                return;
            }

            BaseEffectNode configNode = BattleConfigManager.CreateEffectNode(attrs);

            _curBaseActionNode.initEffectNodes(configNode);
        }
            
	}

	public void OnEndElement(string name)
	{
        if (name == "career")
        {
            return;
        }

        if (name == "skill")
        {
            if (_curSkillConfigInfo == null)
            {
                Debug.LogError(string.Format("BattleConfigXML - SkillConfigInfo Parser <OnEndElement> error ,  key : {0} ", _key));
                return;
            }

            // Clearing the open skill lets the next skill element start.
            _curSkillConfigInfo = null;
        }
        else if (name == "attack")
        {
            if (_curSkillConfigInfo == null)
            {
                Debug.LogError(string.Format("BattleConfigXML - SkillConfigInfo  <OnEndElement - attack >  Parser error ,  key : {0} ", _key));
                return;
            }
            // Leaving attack or injure resets the flag, so actions that come after it and before
            // the next section are not added to the skill.
            _curSkillConfigInfo.ClearNodeFlag();

        }
        else if (name == "injure")
        {
            if (_curSkillConfigInfo == null)
            {
                Debug.LogError(string.Format("BattleConfigXML - SkillConfigInfo  <OnEndElement - injure >  Parser error ,  key : {0} ", _key));
                return;
            }
            _curSkillConfigInfo.ClearNodeFlag();
        }
        else if (name == "action")
        {
            if (_curSkillConfigInfo == null || _curBaseActionNode == null)
            {
                Debug.LogError(string.Format("BattleConfigXML - SkillConfigInfo  <OnStartElement - action >  Parser error ,  key : {0} ", _key));
                return;
            }

            // Clearing the open action makes later stray effect elements fail the check in
            // OnStartElement.
            _curBaseActionNode = null;
        }
        else if (name == "effect")
        {
            
        }
    }
    
    public void OnProcessingInstruction(string name, string text)
    {
    }
    public void OnChars(string text)
    {
    }
    public void OnIgnorableWhitespace(string text)
    {
    }
}
