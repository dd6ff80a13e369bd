using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.player.data.question;
using com.obrevel.xy.modules.player.dto.question;

/// <summary>
/// The quiz window. It asks the questions of the quiz type one at a time, skipping those already
/// answered right (unless the type repeats them), in id order or at random as the type says. The
/// four answer buttons send the answer (1 to 4 for A to D); the server says whether it was right
/// and whether the quiz is over; the progress shows right answers against the type's target.
/// </summary>
public class QuestionController : MonoBehaviour
{
    public UILabel questionLabel;
    public UILabel answerALabel;
    public UILabel answerBLabel;
    public UILabel answerCLabel;
    public UILabel answerDLabel;
    public UILabel progressLabel;

    private PlayerQuestionDto _dto;
    private QuestionType _type;
    private Question _question;
    private int _rightTotal;
    private bool _waiting = false;

    public void Open(PlayerQuestionDto dto)
    {
        _dto = dto;
        if (_dto.rightQuestionIds == null)
        {
            _dto.rightQuestionIds = new List<int>();
        }
        _type = DataCache.getDtoByCls<QuestionType>(dto.typeId);
        _rightTotal = _dto.rightQuestionIds.Count;
        _waiting = false;
        NextQuestion();
    }

    private void NextQuestion()
    {
        List<Question> questions = DataCache.getArrayByClsWithoutSort<Question>().FindAll(q => q.typeId == _dto.typeId
            && (_type != null && _type.repeat || !_dto.rightQuestionIds.Contains(q.id)));
        if (questions.Count == 0)
        {
            ProxyQuestionModule.Close();
            return;
        }
        questions.Sort((a, b) => a.id.CompareTo(b.id));
        bool random = _type != null && (_type.chooesType == QuestionType.QuestionChooesEnum_RANDOM
            || _type.chooesType == QuestionType.QuestionChooesEnum_RANDOM_ZERO);
        _question = questions[random ? Random.Range(0, questions.Count) : 0];

        questionLabel.text = _question.questionDesc;
        answerALabel.text = "A. " + _question.answerOfA;
        answerBLabel.text = "B. " + _question.answerOfB;
        answerCLabel.text = "C. " + _question.answerOfC;
        answerDLabel.text = "D. " + _question.answerOfD;
        ShowProgress();
    }

    private void ShowProgress()
    {
        int target = _type != null ? _type.rightNum : 0;
        progressLabel.text = AppUtils.toText(I18nMessagesManager.gettext("答对：{}/{}"), _rightTotal, target);
    }

    void OnAnswerA()
    {
        Answer(1);
    }

    void OnAnswerB()
    {
        Answer(2);
    }

    void OnAnswerC()
    {
        Answer(3);
    }

    void OnAnswerD()
    {
        Answer(4);
    }

    // One answer at a time: the buttons wait for the server's reply.
    private void Answer(int answer)
    {
        if (_question == null || _waiting)
        {
            return;
        }
        _waiting = true;
        int questionId = _question.id;
        ServiceRequestAction.requestServer(QuestionService.answer(_dto.typeId, questionId, answer), string.Empty,
            delegate(GeneralResponse e)
            {
                _waiting = false;
                QuestionAnswerResultDto result = e as QuestionAnswerResultDto;
                if (result == null)
                {
                    return;
                }
                _rightTotal = result.rightTotal;
                if (result.right)
                {
                    _dto.rightQuestionIds.Add(questionId);
                    TipManager.AddGreenTip(I18nMessagesManager.gettext("回答正确"));
                }
                else
                {
                    TipManager.AddRedTip(I18nMessagesManager.gettext("回答错误"));
                }
                if (result.end)
                {
                    ProxyQuestionModule.Close();
                }
                else
                {
                    NextQuestion();
                }
            },
            delegate(ErrorResponse e)
            {
                _waiting = false;
                TipManager.AddRedTip(e.message);
            });
    }

    void OnClose()
    {
        ProxyQuestionModule.Close();
    }
}
