/*
 * Serializable data holder for one member's certification record (users_info table), with plain
 * get/set properties around private fields and no checks on the values.
 */
using System;
namespace Membership.Model
{
	/// <summary>
	/// Property names match the users_info columns one to one, which is what DataAccess.users_info
	/// relies on when it maps rows and builds parameters; a new instance has id 0, null strings and
	/// null zz_money and dongzuo_time.
	/// </summary>
	[Serializable]
	public class users_info
	{
		/// <summary>
		/// GetModel fills _id from the row; users_info.Add returns the new id without setting it
		/// here, so a caller must assign it before Update, which finds its row by id.
		/// </summary>
		private int _id;
		private string _qtid;
		private string _qtname;
		private string _realname;
		private string _qq;
		private string _phone;
		private string _wangwang;
		private string _zfb;
		private string _dpwz;
		private string _dz;
		private string _lm;
		private string _sheng;
		private string _dq;
		private string _jsr;
		private string _zz_zfb;
		/// <summary>
		/// Nullable so that an amount with no value survives a read and a write as null instead of
		/// turning into 0.
		/// </summary>
		private int? _zz_money;
		private string _zz_bzsm;
		private string _dongzuo;
		/// <summary>
		/// Nullable for the same reason; null here is written to the table as a database null.
		/// </summary>
		private DateTime? _dongzuo_time;
		private string _jg_msg;
		/// <summary>
		/// The five image fields are plain strings; after GetModel a null column comes back as an
		/// empty string, not null.
		/// </summary>
		private string _hk_img;
		private string _sfz_z_img;
		private string _sfz_f_img;
		private string _mjzx_img;
		private string _cft_img;
		public users_info()
		{}
		 
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		 
		public string qtid
		{
			set{ _qtid=value;}
			get{return _qtid;}
		}
		 
		public string qtname
		{
			set{ _qtname=value;}
			get{return _qtname;}
		}
		 
		public string realname
		{
			set{ _realname=value;}
			get{return _realname;}
		}
		 
		public string qq
		{
			set{ _qq=value;}
			get{return _qq;}
		}
		 
		public string phone
		{
			set{ _phone=value;}
			get{return _phone;}
		}
		 
		public string wangwang
		{
			set{ _wangwang=value;}
			get{return _wangwang;}
		}
		 
		public string zfb
		{
			set{ _zfb=value;}
			get{return _zfb;}
		}
		 
		public string dpwz
		{
			set{ _dpwz=value;}
			get{return _dpwz;}
		}
		 
		public string dz
		{
			set{ _dz=value;}
			get{return _dz;}
		}
		 
		public string lm
		{
			set{ _lm=value;}
			get{return _lm;}
		}
		 
		public string sheng
		{
			set{ _sheng=value;}
			get{return _sheng;}
		}
		 
		public string dq
		{
			set{ _dq=value;}
			get{return _dq;}
		}
		 
		public string jsr
		{
			set{ _jsr=value;}
			get{return _jsr;}
		}
		 
		public string zz_zfb
		{
			set{ _zz_zfb=value;}
			get{return _zz_zfb;}
		}
		 
		public int? zz_money
		{
			set{ _zz_money=value;}
			get{return _zz_money;}
		}
		 
		public string zz_bzsm
		{
			set{ _zz_bzsm=value;}
			get{return _zz_bzsm;}
		}
		 
		/// <summary>
		/// 认证步骤
		/// </summary>
		public string dongzuo
		{
			set{ _dongzuo=value;}
			get{return _dongzuo;}
		}
		 
		public DateTime? dongzuo_time
		{
			set{ _dongzuo_time=value;}
			get{return _dongzuo_time;}
		}
		 
		/// <summary>
		/// 未通过原因
		/// </summary>
		public string jg_msg
		{
			set{ _jg_msg=value;}
			get{return _jg_msg;}
		}
		 
		public string hk_img
		{
			set{ _hk_img=value;}
			get{return _hk_img;}
		}
		 
		public string sfz_z_img
		{
			set{ _sfz_z_img=value;}
			get{return _sfz_z_img;}
		}
		 
		public string sfz_f_img
		{
			set{ _sfz_f_img=value;}
			get{return _sfz_f_img;}
		}
		 
		public string mjzx_img
		{
			set{ _mjzx_img=value;}
			get{return _mjzx_img;}
		}
		 
		public string cft_img
		{
			set{ _cft_img=value;}
			get{return _cft_img;}
		}
	}
}
