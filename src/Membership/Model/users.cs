/*
 * Serializable data holder for one member or staff row of the users table, with plain get/set
 * properties around private fields and no checks on the values.
 */
using System;
namespace Membership.Model
{
	/// <summary>
	/// A new instance has null strings, zero numbers, false for online and DateTime.MinValue times,
	/// and users.Add writes whatever values are present without checking them.
	/// </summary>
	[Serializable]
	public class users
	{
		private string _username;
		private string _userpassword;
		private string _useremail;
		private string _userphone;
		private string _qtid;
		private string _qtname;
		/// <summary>
		/// The three int fields receive the columns userlevel, userstatus and usermoney through
		/// Convert.ToInt32 in users.GetModel.
		/// </summary>
		private int _userlevel;
		private int _userstatus;
		private int _usermoney;
		/// <summary>
		/// Backs Manager, which is stored in column gl rather than a column of its own name.
		/// </summary>
		private string _manager;
		private string _remark;
		private string _address;
		private string _referrer;
		private string _mac;
		private string _loginip;
		private string _lastloginip;
		/// <summary>
		/// The four times are not nullable, so a null in any of their columns makes users.GetModel
		/// throw instead of leaving the field empty.
		/// </summary>
		private DateTime _rtime;
		private DateTime _dztime;
		private DateTime _logintime;
		private DateTime _lastlogintime;
		private bool _online;
		private int _rwnum;
		private int _wcrwnum;
		public users()
		{}
		 
		public string userName
		{
			set{ _username=value;}
			get{return _username;}
		}
		 
		public string userPassword
		{
			set{ _userpassword=value;}
			get{return _userpassword;}
		}
		 
		public string userEmail
		{
			set{ _useremail=value;}
			get{return _useremail;}
		}
		 
		public string userPhone
		{
			set{ _userphone=value;}
			get{return _userphone;}
		}
		 
		public string QTID
		{
			set{ _qtid=value;}
			get{return _qtid;}
		}
		 
		public string QTName
		{
			set{ _qtname=value;}
			get{return _qtname;}
		}
		 
		public int userLevel
		{
			set{ _userlevel=value;}
			get{return _userlevel;}
		}
		 
		/// <summary>
		/// 0 禁止, 1 请假, 2 正常
		/// </summary>
		public int userStatus
		{
			// Any int is accepted here, not only the three values listed above.
			set{ _userstatus=value;}
			get{return _userstatus;}
		}
		 
		/// <summary>
		/// FrmMoney changes usermoney by adding to it in SQL, so an object read before that keeps
		/// the old amount.
		/// </summary>
		public int userMoney
		{
			set{ _usermoney=value;}
			get{return _usermoney;}
		}
		 
		/// <summary>
		/// 接待人 (column gl)
		/// </summary>
		public string Manager
		{
			set{ _manager=value;}
			get{return _manager;}
		}
		 
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		 
		public string Address
		{
			set{ _address=value;}
			get{return _address;}
		}
		 
		public string Referrer
		{
			set{ _referrer=value;}
			get{return _referrer;}
		}
		 
		public string mac
		{
			set{ _mac=value;}
			get{return _mac;}
		}
		 
		public string loginIP
		{
			set{ _loginip=value;}
			get{return _loginip;}
		}
		 
		public string lastLoginIP
		{
			set{ _lastloginip=value;}
			get{return _lastloginip;}
		}
		 
		public DateTime RTime
		{
			set{ _rtime=value;}
			get{return _rtime;}
		}
		 
		public DateTime DZTime
		{
			set{ _dztime=value;}
			get{return _dztime;}
		}
		 
		public DateTime loginTime
		{
			set{ _logintime=value;}
			get{return _logintime;}
		}
		 
		public DateTime lastLoginTime
		{
			set{ _lastlogintime=value;}
			get{return _lastlogintime;}
		}
		 
		public bool online
		{
			set{ _online=value;}
			get{return _online;}
		}
		 
		public int RWNum
		{
			set{ _rwnum=value;}
			get{return _rwnum;}
		}
		 
		public int WCRWNum
		{
			set{ _wcrwnum=value;}
			get{return _wcrwnum;}
		}
	}
}
