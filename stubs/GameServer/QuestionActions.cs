// Stand-in for the game server's QuestionService handlers (not the real server): a quiz begun and its answers, from the
// Question and QuestionType tables; a mission's quiz answered to its target makes that mission ready to submit.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.player.data.question;
using com.obrevel.xy.modules.player.dto.question;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterQuestion()
		{
			_handlers["/question/start"] = QuestionStart;
			_handlers["/question/answer"] = QuestionAnswer;
		}

		/// <summary>start(typeId): the quiz of that type, with the questions already answered right.</summary>
		GeneralResponse QuestionStart(Session session, List<object> args)
		{
			PlayerState p = session.player;
			QuestionType type = _tables.Row<QuestionType>(Convert.ToInt32(args[0]));
			if (type == null)
			{
				return Error("题目不存在");
			}
			if (type.type == QuestionType.QuestionTypeEnum_Mission && QuizMission(p, type.id) == null)
			{
				return Error("没有答题任务");
			}
			if (!p.questions.ContainsKey(type.id))
			{
				p.questions[type.id] = new List<int>();
			}
			PlayerQuestionDto dto = new PlayerQuestionDto();
			dto.typeId = type.id;
			dto.rightQuestionIds = new List<int>(p.questions[type.id]);
			return dto;
		}

		/// <summary>answer(typeId, questionId, answer): answer 1..4 is A..D, right when it is the question's key; the quiz
		/// ends at the type's count of right answers.</summary>
		GeneralResponse QuestionAnswer(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int typeId = Convert.ToInt32(args[0]);
			Question question = _tables.Row<Question>(Convert.ToInt32(args[1]));
			QuestionType type = _tables.Row<QuestionType>(typeId);
			List<int> right;
			if (type == null || question == null || question.typeId != typeId || !p.questions.TryGetValue(typeId, out right))
			{
				return Error("题目不存在");
			}
			if (right.Contains(question.id) && !type.repeat)
			{
				return Error("已经答过这道题");
			}
			QuestionAnswerResultDto dto = new QuestionAnswerResultDto();
			dto.right = Convert.ToInt32(args[2]) == question.key;
			if (dto.right && !right.Contains(question.id))
			{
				right.Add(question.id);
			}
			dto.rightTotal = right.Count;
			dto.end = dto.rightTotal >= type.rightNum;
			if (dto.end)
			{
				Mission m = QuizMission(p, typeId);
				if (m != null)
				{
					p.missions[m.id] = PlayerMissionDto.PlayerMissionStatus_Submitable;
					session.notifies.Add(MissionDto(m, PlayerMissionDto.PlayerMissionStatus_Submitable));
				}
			}
			return dto;
		}

		/// <summary>The role's mission in progress whose condition is the quiz of that type, or null.</summary>
		Mission QuizMission(PlayerState p, int typeId)
		{
			foreach (KeyValuePair<int, int> held in p.missions)
			{
				Mission m = _tables.Row<Mission>(held.Key);
				if (m == null || m.submitConditions == null || m.submitConditions.submitConditionArray == null) continue;
				foreach (SubmitCondition c in m.submitConditions.submitConditionArray)
				{
					SubmitCondition_17 quiz = c as SubmitCondition_17;
					if (quiz != null && quiz.questionTypeId == typeId) return m;
				}
			}
			return null;
		}
	}
}
