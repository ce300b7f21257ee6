/*
 * Serializable data holder for one code record, with plain get/set properties around private
 * fields and no checks on the values.
 */
using System;
namespace Membership.Model
{
	 	//email_yz
		[Serializable]
		public class email_yz
		{
			public email_yz()
			{}
			#region Model
			private int _id;
			private string _email;
			private string _code;
			/// <summary>
			/// Unlike money_rz.rz_time this is not nullable, and it starts at construction time.
			/// </summary>
			private DateTime _yzm_time=DateTime.Now;
			private int _num;
            public int id
			{
				set{ _id=value;}
				get{return _id;}
			}
			public string email
			{
				set{ _email=value;}
				get{return _email;}
			}
			public string code
			{
				set{ _code=value;}
				get{return _code;}
			}
			public DateTime yzm_time
			{
				set{ _yzm_time=value;}
				get{return _yzm_time;}
			}
			public int num
			{
				set{ _num=value;}
				get{return _num;}
			}
			#endregion Model

		}
}
