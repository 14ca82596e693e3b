/*
 * Holds a logged-in user's ids; UserType reports Person when utype is 0 and Business for any other
 * value, and bbsUid returns userid.
 */
using System.Web;
using System.Data.SqlClient;

public class LoginedUserDescription {
	public enum EnumUserType
	{
		Person = 0,
		Business
	}
	
	public int userid;
	public int expires;
	public int utype;
	public int uid;
	
	public string uname = "";
	
	public EnumUserType UserType
	{
		get
		{
			if(utype == 0)
				return EnumUserType.Person;
			return EnumUserType.Business;
		}
	}
    
	public int bbsUid{
		get {return userid;}
	}
}
