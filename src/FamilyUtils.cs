/*
 * Static helpers over an MFamily's member list: ordering by rank and points, a rank title lookup,
 * and a search by uid.
 */
using System.Collections.Generic;

using System;

using UnityEngine;
using game.GFamily;

public class FamilyUtils {
	/// <summary>
	/// Rebuilds family.familys in place. zhiwei 1 entries go first, each later one ahead of the
	/// earlier ones, followed by zhiwei 3 entries in list order.
	/// </summary>
	public static void sortFamilys(MFamily family) {
		List<MFamilyObj> lists = new List<MFamilyObj>();
		foreach (MFamilyObj obj in family.familys) {
			if (obj.zhiwei == 1) {
				lists.Insert(0, obj);
			} else if (obj.zhiwei == 3) {
				lists.Insert(lists.Count, obj);
			}
		}
		foreach (MFamilyObj obj in family.familys) {
			// Members ranked above 3 are placed before the first lower-ranked entry with fewer
			// points. Ties go after, so points 5, 9, 5 end up as 9, 5, 5.
			if (obj.zhiwei > 3) {
				bool isInsert = false;
				for (int i = 0; i < lists.Count; i++) {
					MFamilyObj other = lists[i];
					if (obj.jifen > other.jifen && other.zhiwei > 3) {
						lists.Insert(i, obj);
						isInsert = true;
						break;
					}
				}
				if (!isInsert) {
					lists.Add(obj);
				}
			}
		}
		family.familys.Clear();
		family.familys.AddRange(lists);
	}

	public static string getZhiWeiByLevel(int level) {
		// Only 1 and 3 have their own titles; every other level, including 2, returns 族员.
		if (level == 1) {
			return "族长";
		}
		if (level == 3) {
			return "长老";
		}
		return "族员";
	}

	/// <summary>
	/// Linear search that returns the first member with this uid, or null when the player is not in
	/// the list.
	/// </summary>
	public static MFamilyObj getFamilyObjByUid(MFamily family, long uid) {
		foreach (MFamilyObj obj in family.familys) {
			if (obj.uid == uid) {
				return obj;
			}
		}
		return null;
	}
}
