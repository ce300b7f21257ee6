/*
 * Serializable data holder for one log record, with private fields behind plain get/set
 * properties. A new instance defaults its timestamp to the moment of construction and its room to
 * a fixed preset string.
 */
using System;
namespace Membership.Model
{
	[Serializable]
	public class money_rz
	{
		private int _id;
		private string _username;
		private string _msg;
		/// <summary>
		/// This is nullable, so a record can carry no time, but every new instance starts at the
		/// local clock time.
		/// </summary>
		private DateTime? _rz_time=DateTime.Now;
		private int _num;
		private bool _xt;
		private string _cz_username;
		private string _room="qt3688";
		public money_rz()
		{}
		 
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		 
		public string username
		{
			set{ _username=value;}
			get{return _username;}
		}
		 
		public string msg
		{
			set{ _msg=value;}
			get{return _msg;}
		}
		 
		public DateTime? rz_time
		{
			set{ _rz_time=value;}
			get{return _rz_time;}
		}
		 
		public int num
		{
			set{ _num=value;}
			get{return _num;}
		}
		 
		/// <summary>
		/// This property is backed by _xt, so its name does not match its field.
		/// </summary>
		public bool IsSpecial
		{
			set{ _xt=value;}
			get{return _xt;}
		}
		 
		public string cz_username
		{
			set{ _cz_username=value;}
			get{return _cz_username;}
		}
		 
		public string room
		{
			set{ _room=value;}
			get{return _room;}
		}
	}
}
