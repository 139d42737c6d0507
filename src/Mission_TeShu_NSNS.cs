/*
 * Tracks the progress of the special missions in GodBLL.publicData.missionOther during a run. Each
 * public Judge method first finds entries whose enumType equals the given type's name; for action
 * and item events, strIndex must also equal the enum's integer value. It then updates i_num_curr
 * and lets JudgeTheSame turn the count into a progress state based on str_MissionType. At the end
 * of a game, JudgeMission_TeShu_Complete_Overed settles time-limit missions against the run time
 * and sets isCompletedALL. Every public method returns at once in endless mode.
 */
using System;
using UnityEngine;
using dradevan.Tools;
using dradevan.Function;
using dradevan.Item;

public class Mission_TeShu_NSNS
{
		public Enum_Mission_TeShu_Type enum_Mission_TeShu_Type;
		
		/// <summary>
		/// Only JudgeMission_TeShu_Complete_Overed sets this, and only when missionOther is not
		/// null.
		/// </summary>
		public bool isCompletedALL = false;

		public enum Enum_Mission_TeShu_Type
		{
				Nono,
				使用技能,
				冲客接力,
				限时通关,
				踩蘑菇,
				拳套相关,
				加速带,
				记忆训练,
				基础操作,
				获得道具,
				使用道具,
		}

		public void JudgeMission_TeShu_Complete_Gaming (Enum_Mission_TeShu_Type type)
		{
				if(ConstValue.isEndless)
					return;
				
				for (int i = 0; i < GodBLL.publicData.missionOther.Length; i++) {
						// Matching is by the enum's name, so entries must hold the type as its
						// name text, not its number.
						if (GodBLL.publicData.missionOther [i].enumType.Equals (type.ToString ())) {
								// Each event adds one, and strIndex is not checked here.
								GodBLL.publicData.missionOther [i].i_num_curr ++;
								JudgeTheSame (i);
						}
				}
		}
		
		public void JudgeMission_TeShu_Complete_Action (Enum_Mission_TeShu_Type type, Enum_PlayerAction playerAction)
		{	
				if(ConstValue.isEndless)
					return;
				
				// The enum's integer value as text is matched against strIndex; for example, an
				// action with value 3 matches strIndex "3".
				string str = ((int)playerAction).ToString ();
				for (int i = 0; i < GodBLL.publicData.missionOther.Length; i++) {
						if (GodBLL.publicData.missionOther [i].enumType.Equals (type.ToString ()) &&
								GodBLL.publicData.missionOther [i].strIndex.Equals (str)) {
								// The count is replaced with the player's running total for that
								// action rather than incremented.
								GodBLL.publicData.missionOther [i].i_num_curr = PlayerManager.ins.playerCount.data.GetPlayerActionTime (playerAction);
								JudgeTheSame (i);
						}
				}
		}
		
		public void JudgeMission_TeShu_Complete_GetItem (Enum_Mission_TeShu_Type type, dradevan.Item.Enum_ItemID itemID)
		{
				if(ConstValue.isEndless)
					return;
				
				string str = ((int)itemID).ToString ();
				for (int i = 0; i < GodBLL.publicData.missionOther.Length; i++) {
						if (GodBLL.publicData.missionOther [i].enumType.Equals (type.ToString ()) && 
								GodBLL.publicData.missionOther [i].strIndex.Equals (str)) {
								int num = GodBLL.publicData.Get_Mission_Other_GetItem (itemID);
								// A result of -1 skips this entry and leaves its count and state
								// unchanged.
								if(num == -1)
									continue;
								GodBLL.publicData.missionOther [i].i_num_curr = num;
								JudgeTheSame (i);
						}
				}
		}
		public void JudgeMission_TeShu_Complete_UseItem (Enum_Mission_TeShu_Type type, dradevan.Item.Enum_ItemID itemID)
		{
				if(ConstValue.isEndless)
					return;
				
				string str = ((int)itemID).ToString ();
				for (int i = 0; i < GodBLL.publicData.missionOther.Length; i++) {
						if (GodBLL.publicData.missionOther [i].enumType.Equals (type.ToString ()) &&
								GodBLL.publicData.missionOther [i].strIndex.Equals (str)) {
								GodBLL.publicData.missionOther [i].i_num_curr ++;
								JudgeTheSame (i);
						}
				}
		}
		
		void JudgeTheSame (int k)
		{
				// Type "1" is an upper limit: staying at or below the target keeps the mission in
				// progress, and going over fails it. Type "2" is a goal: reaching the target
				// completes it. With target 5 and a count of 5, type 1 is in progress and type 2
				// is complete. Any other type keeps its current state.
				if (GodBLL.publicData.missionOther [k].str_MissionType.Equals ("1")) {
						// curr <= finshed -> 正在进行
						if (GodBLL.publicData.missionOther [k].i_num_curr <= GodBLL.publicData.missionOther [k].i_num_finshed) {
								GodBLL.publicData.missionOther [k].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.进行中;
						} else {//failed
								GodBLL.publicData.missionOther [k].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.失败;
						}
				} else if (GodBLL.publicData.missionOther [k].str_MissionType.Equals ("2")) {
						// curr >= finshed -> 成功勾掉
						if (GodBLL.publicData.missionOther [k].i_num_curr >= GodBLL.publicData.missionOther [k].i_num_finshed) {
								GodBLL.publicData.missionOther [k].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.已完成;
						} else {
								GodBLL.publicData.missionOther [k].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.进行中;
						}

				}
		}

		//限时，游戏结束时检查一次
		public void JudgeMission_TeShu_Complete_Overed (float gameTime)
		{
				if(ConstValue.isEndless)
					return;
				
				// num starts at 1, so two completed missions reach the threshold of 3. For
				// example, one completed mission gives num 2, and isCompletedALL is false.
				int num = 1;

				// When the list is null, isCompletedALL keeps its previous value.
				if (GodBLL.publicData.missionOther != null) {
						for (int i = 0; i < GodBLL.publicData.missionOther.Length; i++) {
								// Completed entries are only counted. Others are re-evaluated only
								// if they are time-limit missions, including ones already marked
								// failed.
								if (GodBLL.publicData.missionOther [i].enum_finshed_type == MissionOther_Node_33.Enum_Finshed_Type.已完成) {
										num++;
								} else {
										//该类型必达成任务
										if (GodBLL.publicData.missionOther [i].enumType.Equals (Enum_Mission_TeShu_Type.限时通关.ToString ())) {
												// The float run time is compared directly with the
												// integer target. Type "1" succeeds at or under the
												// target and type "2" at or over it; for example,
												// with target 60 and gameTime 59.5, type 1 completes
												// and type 2 fails.
												GodBLL.publicData.missionOther [i].f_time_curr = gameTime;
												
												if (GodBLL.publicData.missionOther [i].str_MissionType.Equals ("1")) {
														// curr <= finshed -> 成功
														if (GodBLL.publicData.missionOther [i].f_time_curr <= GodBLL.publicData.missionOther [i].i_num_finshed) {
																GodBLL.publicData.missionOther [i].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.已完成;
																num++;
														} else {//failed
																GodBLL.publicData.missionOther [i].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.失败;
														}
												} else if (GodBLL.publicData.missionOther [i].str_MissionType.Equals ("2")) {
														// curr >= finshed -> 成功
														if (GodBLL.publicData.missionOther [i].f_time_curr >= GodBLL.publicData.missionOther [i].i_num_finshed) {
																GodBLL.publicData.missionOther [i].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.已完成;
																num++;
														} else {
																GodBLL.publicData.missionOther [i].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.失败;
														}

												}
										}
								} 
						}
						if (num >= 3) {
								isCompletedALL = true;
						} else {
								isCompletedALL = false;
						}
				}
		}
}
