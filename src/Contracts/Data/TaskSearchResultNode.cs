/*
 * A tree of search results in which each node holds a project, its tasks and its child project
 * nodes. Sort reorders the whole tree in place, children before parents.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class TaskSearchResultNode {
		[DataMember]
		public List<TaskSearchResultNode> sub_proj_nodes = new List<TaskSearchResultNode>();
		[DataMember]
		public ProjectInfo project;
		[DataMember]
		public List<TaskItem> tasks = new List<TaskItem>();
		public void Sort() {
			foreach (var proj in sub_proj_nodes)
				proj.Sort();
			// Sibling nodes are ordered by project name, so every node must have a non-null
			// project.
			sub_proj_nodes.Sort((TaskSearchResultNode obj1, TaskSearchResultNode obj2) => { return obj1.project.name.CompareTo(obj2.project.name); });
			Sort(tasks);
		}

		void Sort(List<TaskItem> tasks) {
			// Orders tasks by order first. If order ties and both tasks have a user_task_id, that
			// string decides, so "A10" comes before "A9". Otherwise item_id.ID decides.
			tasks.Sort((TaskItem obj1, TaskItem obj2) => {
				if (obj1.order != obj2.order)
					return obj1.order.CompareTo(obj2.order);
				if (obj1.user_task_id != null && obj2.user_task_id != null)
					return string.Compare(obj1.user_task_id, obj2.user_task_id);
				return obj1.item_id.ID.CompareTo(obj2.item_id.ID);
			});

			// Recurses into child tasks so every level is sorted.
			foreach (var item in tasks) {
				if (item.children != null)
					Sort(item.children);
			}
		}
	}
}
