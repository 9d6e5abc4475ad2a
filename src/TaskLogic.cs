using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class TaskLogic {

	public static Hashtable possibleOutcomes;

	
	
	
	/// <summary>
	/// Each table level is one step. A string value ends the path with an outcome id that names a
	/// prefab.
	/// </summary>
	public static void LoadGameDatabase(){
		possibleOutcomes = new Hashtable();
		possibleOutcomes["task-incision"] = new Hashtable();
		((Hashtable)possibleOutcomes["task-incision"])["task-disecar-pinza"] = new Hashtable();
		((Hashtable)((Hashtable)possibleOutcomes["task-incision"])["task-disecar-pinza"])["task-disecar-dedo"] = new Hashtable();
		((Hashtable)((Hashtable)((Hashtable)possibleOutcomes["task-incision"])["task-disecar-pinza"])["task-disecar-dedo"])["task-alistar-tubo"] = new Hashtable();
		((Hashtable)((Hashtable)((Hashtable)((Hashtable)possibleOutcomes["task-incision"])["task-disecar-pinza"])["task-disecar-dedo"])["task-alistar-tubo"])["task-meter-tubo"] = "outcome-perfect-order";
	}

	/// <summary>
	/// Follows one table level per task, stopping at the first string. For example, incision,
	/// disecar-pinza, disecar-dedo, alistar-tubo, meter-tubo gives "outcome-perfect-order". If the
	/// list ends first, or a task has no entry at its level, the result is null.
	/// </summary>
	public static string LoadOutcomeId (List<string> list)
	{
		Hashtable trace = TaskLogic.possibleOutcomes;
		string returnedOutcome = null;
		for (int i = 0; i < list.Count; i++) {
			if (trace[list[i]] == null || trace[list[i]] is string)
				{
					returnedOutcome =  (string)trace[list[i]];
					break;
				}
			else {
				trace = (Hashtable)trace[list[i]];
			}
		}
		return returnedOutcome;
	}

}
