/*
 * Serves one user's stored data as JSON read actions and accepts account and contact writes, all
 * through the Entity Framework context dbnew. Most read actions parse their string argument as a
 * login Id, check that such a login exists, load rows tied to it, copy selected columns into fresh
 * entity instances and return them with GET allowed. They usually answer JSON false when the login
 * is missing or nothing is found. Read actions ending in sync pass the copied list to a wrapper
 * object instead of returning it bare. The write actions add, replace or delete rows and then call
 * SaveChanges, and signup stores a salted PBKDF2 hash in place of the password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Http;
using MvcApplication2.Models;


using Google.GData.Client;
using Google.GData.Contacts;
using Google.GData.Extensions;


using System.Net.Sockets;
using System.Security.Cryptography;

using Google.Contacts;



namespace MvcApplication2.Controllers
{
/// <summary>
/// Every action takes its user Id as the string i, except the three posted-body writes
/// postcontacts, postuserctag and posttry, which take none. int.Parse throws FormatException when i
/// is not a whole number and OverflowException when it is outside the Int32 range, and it does so
/// before any database work.
/// </summary>
public class DeviceController : Controller
{
	private @base c = new @base();
	/// <summary>
	/// The c tag actions overwrite this field with the raw tag list for the requested uid. Several
	/// contact actions declare a local lt1 of another type that hides it.
	/// </summary>
	public List<userCTag> lt1 = new List<userCTag>();
    /// <summary>
    /// getdbuserfTag and getdbuserfTagsync overwrite this field, so it holds the last f tag list
    /// they loaded.
    /// </summary>
    public List<userFTag> lt1f = new List<userFTag>();
	/// <summary>
	/// Every action uses this context for its queries and saves. Tracked entities and pending
	/// changes stay in it for as long as this controller instance lives.
	/// </summary>
	public Database1Entities2 dbnew = new Database1Entities2();
	/// <summary>
	/// Returns the contacts of login i as a JSON array, or JSON false when no login has that Id or
	/// it has no contacts. Contacts come from the login's contacts navigation property, not from a
	/// query on contacts1 by uid.
	/// </summary>
	public JsonResult getdbcontact(string i)
	{
	        int id = int.Parse(i);
	        // ToList runs the query here. The code checks Count before calling First, so a missing
	        // login yields false rather than an exception.
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();

	        if (l1.Count > 0)
	        {
	            login lgn = l1.First();
	            ICollection<contact1> lt = lgn.contacts;
	            List<contact1> lt1 = new List<contact1>();
	            foreach (contact1 u in lt)
	            {
	                // Only the sixteen listed columns are copied into a new instance. The JSON
	                // therefore carries those values and none of the loaded entity's other state.
	                contact1 t = new contact1();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.firstName = u.firstName;
	                t.middleName = u.middleName;
	                t.lastName = u.lastName;
	                t.dob = u.dob;
	                t.note = u.note;
	                t.phoneticFirstName = u.phoneticFirstName;
	                t.phoneticMiddleName = u.phoneticMiddleName;
	                t.phoneticLastName = u.phoneticLastName;
	                t.prefix = u.prefix;
	                t.suffix = u.suffix;
	                t.nickName = u.nickName;
	                t.jobTitle = u.jobTitle;
	                t.company = u.company;
	                t.department = u.department;
	                lt1.Add(t);
	            }
	            // An empty result is sent as false, not as [], so callers must test for a boolean
	            // before treating the reply as an array.
	            if(lt1.Count>0)
	            	return Json(lt1, JsonRequestBehavior.AllowGet);
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Uses the same lookup and copy as getdbcontact, but the list is passed to a getdbb instance
	/// and that object is serialized. Unlike getdbcontact, an empty contact list is still wrapped
	/// instead of becoming false.
	/// </summary>
	public JsonResult getdbcontactsync(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();

	        if (l1.Count > 0)
	        {
	            login lgn = l1.First();
	            ICollection<contact1> lt = lgn.contacts;
	            List<contact1> lt1 = new List<contact1>();
	            foreach (contact1 u in lt)
	            {
	                contact1 t = new contact1();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.firstName = u.firstName;
	                t.middleName = u.middleName;
	                t.lastName = u.lastName;
	                t.dob = u.dob;
	                t.note = u.note;
	                t.phoneticFirstName = u.phoneticFirstName;
	                t.phoneticMiddleName = u.phoneticMiddleName;
	                t.phoneticLastName = u.phoneticLastName;
	                t.prefix = u.prefix;
	                t.suffix = u.suffix;
	                t.nickName = u.nickName;
	                t.jobTitle = u.jobTitle;
	                t.company = u.company;
	                t.department = u.department;
	                lt1.Add(t);
	            }
	            getdbb rt = new getdbb(lt1);
	            return Json(rt, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}
	/// <summary>
	/// Returns the account fields of login i, or false when no login has that Id.
	/// </summary>
	public JsonResult getdblogin(string i)
	{
	    int id = int.Parse(i);
	         List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	    
	            if (l1.Count > 0)
	            {
	                login lgn = l1.First();
	                ICollection<contact1> lt = lgn.contacts;
	    
	                // The fresh login receives only Id, userName, email, dob, firstName, lastName
	                // and isActive. The password column is not copied, so it does not appear in
	                // this reply.
	                login lg = new login();
	                lg.Id = lgn.Id;
	                lg.userName = lgn.userName;
	                lg.email = lgn.email;
	                lg.dob = lgn.dob;
	                lg.firstName = lgn.firstName;
	                lg.lastName = lgn.lastName;
	                lg.isActive = lgn.isActive;
	                List<contact1> lt1 = new List<contact1>();
	                foreach (contact1 u in lt)
	                {
	                    contact1 t = new contact1();
	                    t.Id = u.Id;
	                    t.uid = u.uid;
	                    t.firstName = u.firstName;
	                    t.middleName = u.middleName;
	                    t.lastName = u.lastName;
	                    t.dob = u.dob;
	                    t.note = u.note;
	                    t.phoneticFirstName = u.phoneticFirstName;
	                    t.phoneticMiddleName = u.phoneticMiddleName;
	                    t.phoneticLastName = u.phoneticLastName;
	                    t.prefix = u.prefix;
	                    t.suffix = u.suffix;
	                    t.nickName = u.nickName;
	                    t.jobTitle = u.jobTitle;
	                    t.company = u.company;
	                    t.department = u.department;
	                    lt1.Add(t);
	                }
	                return Json(lg, JsonRequestBehavior.AllowGet);
	            }
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	}
	/// <summary>
	/// Returns the c tags for user i as JSON, or false when there are none. No login row is looked
	/// up first, so the result depends only on what getallctag returns for uid.
	/// </summary>
	public JsonResult getdbuserCTag(string i)
	{
	    int uid = int.Parse(i);
	    
	    List<userCTag> tags = new List<userCTag>();
	    // This overwrites the public field lt1, so after the call it holds the raw list for this
	    // uid.
	    lt1 = c.getallctag(uid);
	
	    foreach (userCTag u1 in lt1)
	    {
	        // Copying only Id, cTagName and uid into new objects keeps any other state of the
	        // returned items out of the JSON.
	        userCTag u = new userCTag();
	        u.Id = u1.Id;
	        u.cTagName = u1.cTagName;
	        u.uid = u1.uid;
	        tags.Add(u);
	    }
	
	   if(tags.Count>0)
	   		return Json(tags, JsonRequestBehavior.AllowGet);
	   else
	   		return Json(false,JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// This variant wraps the copied tags in a userctagsync even when the list is empty. It has no
	/// false branch.
	/// </summary>
	public JsonResult getdbuserCTagsync(string i)
	{
	    int uid = int.Parse(i);
	    
	    List<userCTag> tags = new List<userCTag>();
	    lt1 = c.getallctag(uid);
	
	    foreach (userCTag u1 in lt1)
	    {
	        userCTag u = new userCTag();
	        u.Id = u1.Id;
	        u.cTagName = u1.cTagName;
	        u.uid = u1.uid;
	        tags.Add(u);
	    }
	
	     userctagsync rt = new userctagsync(tags);
	    return Json(rt, JsonRequestBehavior.AllowGet);
	}


	/// <summary>
	/// Works like getdbuserCTag for f tags: it reads through getallftag, copies Id, fTagName and
	/// uid, and overwrites lt1f.
	/// </summary>
	public JsonResult getdbuserfTag(string i)
	{
	    int uid = int.Parse(i);
	    
	    List<userFTag> tags = new List<userFTag>();
	    lt1f = c.getallftag(uid);
	
	    foreach (userFTag u1 in lt1f)
	    {
	        userFTag u = new userFTag();
	        u.Id = u1.Id;
	        u.fTagName = u1.fTagName;
	        u.uid = u1.uid;
	        tags.Add(u);
	    }
	
	   if(tags.Count>0)
	   		return Json(tags, JsonRequestBehavior.AllowGet);
	   else
	   		return Json(false,JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Unlike getdbuserCTagsync, this variant returns false for an empty list and wraps only a
	/// non-empty one in userftagsync.
	/// </summary>
	public JsonResult getdbuserfTagsync(string i)
	{
	    int uid = int.Parse(i);
	    
	    List<userFTag> tags = new List<userFTag>();
	    lt1f = c.getallftag(uid);
	
	    foreach (userFTag u1 in lt1f)
	    {
	        userFTag u = new userFTag();
	        u.Id = u1.Id;
	        u.fTagName = u1.fTagName;
	        u.uid = u1.uid;
	        tags.Add(u);
	    }
	   
	   if(tags.Count>0)
	   {
	   		userftagsync rt = new userftagsync(tags);
	   		return Json(rt, JsonRequestBehavior.AllowGet);
	   }
	   else
	   		return Json(false,JsonRequestBehavior.AllowGet);
	}

	

	/// <summary>
	/// Returns the link rows that join login i's contacts to c tags, as objects holding Id, uctid
	/// and cid. It returns false when the login is missing or no link exists.
	/// </summary>
	public JsonResult getdbcontactctag(string i)
	{
	         int id = int.Parse(i);
	         List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	         
	            if (l1.Count > 0)
	            {
	                login lgn = l1.First();
	                ICollection<contact1> lt = lgn.contacts;
	                // The contact copies are built only so their Ids can drive the link queries
	                // below. They are not returned.
	                List<contact1> lt1 = new List<contact1>();
	                foreach (contact1 u in lt)
	                {
	                    contact1 t = new contact1();
	                    t.Id = u.Id;
	                    t.uid = u.uid;
	                    t.firstName = u.firstName;
	                    t.middleName = u.middleName;
	                    t.lastName = u.lastName;
	                    t.dob = u.dob;
	                    t.note = u.note;
	                    t.phoneticFirstName = u.phoneticFirstName;
	                    t.phoneticMiddleName = u.phoneticMiddleName;
	                    t.phoneticLastName = u.phoneticLastName;
	                    t.prefix = u.prefix;
	                    t.suffix = u.suffix;
	                    t.nickName = u.nickName;
	                    t.jobTitle = u.jobTitle;
	                    t.company = u.company;
	                    t.department = u.department;
	                    lt1.Add(t);
	
	                }
	                // l3 collects the raw link rows, and links holds the copies that are
	                // serialized.
	                List<contactCTag> l3 = new List<contactCTag>();
	                List<contactCTag> links = new List<contactCTag>();
	
	                // The loop variable c is a contact and hides the field c inside this loop. One
	                // query runs per contact: a login with contacts of Id 5 and 9 issues two
	                // queries, and links lists the rows for cid 5 before those for cid 9.
	                foreach (contact1 c in lt1)
	                {
	
	                    l3.AddRange(dbnew.contactCTags.Where(x => x.cid == c.Id).ToList());
	
	                }

	                foreach (contactCTag u in l3)
	                {
	                    contactCTag t = new contactCTag()
	                        {
	                            Id = u.Id,
	                            uctid = u.uctid,
	                            cid = u.cid
	                        };
	                    links.Add(t);
	                }

	                // False covers two cases: the login has no contacts, or its contacts have no
	                // tag links.
	                if(links.Count>0)
	                	return Json(links, JsonRequestBehavior.AllowGet);
	                else
	                	return Json(false,JsonRequestBehavior.AllowGet);
	            }
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	}

	

	/// <summary>
	/// Builds the same link list as getdbcontactctag. A non-empty list is wrapped in
	/// contactctagsync, while an empty list or a missing login gives false.
	/// </summary>
	public JsonResult getdbcontactctagsync(string i)
	{
	         int id = int.Parse(i);
	         List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	         
	            if (l1.Count > 0)
	            {
	                login lgn = l1.First();
	                ICollection<contact1> lt = lgn.contacts;
	                List<contact1> lt1 = new List<contact1>();
	                foreach (contact1 u in lt)
	                {
	                    contact1 t = new contact1();
	                    t.Id = u.Id;
	                    t.uid = u.uid;
	                    t.firstName = u.firstName;
	                    t.middleName = u.middleName;
	                    t.lastName = u.lastName;
	                    t.dob = u.dob;
	                    t.note = u.note;
	                    t.phoneticFirstName = u.phoneticFirstName;
	                    t.phoneticMiddleName = u.phoneticMiddleName;
	                    t.phoneticLastName = u.phoneticLastName;
	                    t.prefix = u.prefix;
	                    t.suffix = u.suffix;
	                    t.nickName = u.nickName;
	                    t.jobTitle = u.jobTitle;
	                    t.company = u.company;
	                    t.department = u.department;
	                    lt1.Add(t);
	
	                }
	                List<contactCTag> l3 = new List<contactCTag>();
	                List<contactCTag> links = new List<contactCTag>();
	
	                // Here too c is the contact, not the field, and there is one query per contact
	                // in contact order.
	                foreach (contact1 c in lt1)
	                {
	
	                    l3.AddRange(dbnew.contactCTags.Where(x => x.cid == c.Id).ToList());
	
	                }

	                foreach (contactCTag u in l3)
	                {
	                    contactCTag t = new contactCTag()
	                        {
	                            Id = u.Id,
	                            uctid = u.uctid,
	                            cid = u.cid
	                        };
	                    links.Add(t);
	                }

	                if(links.Count>0)
	                {
	                	contactctagsync rt = new contactctagsync(links);
	                	return Json(rt, JsonRequestBehavior.AllowGet);
	                }
	                else
	                	return Json(false,JsonRequestBehavior.AllowGet);
	            }
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Returns the fTagDetails1 rows whose uid equals login i's Id. Each row is copied with Id,
	/// uid, cid, fid, orignalName, virtualName and url.
	/// </summary>
	public JsonResult getdbftagdetails(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            login login = l1.First();
	
	            List<fTagDetail1> l2 = new List<fTagDetail1>();
	            // The login is only checked for existence; login.Id equals the parsed id. This
	            // query result replaces the empty list created on the line above.
	            l2 = dbnew.fTagDetails1.Where(x => x.uid == login.Id).ToList();
	            List<fTagDetail1> list3 = new List<fTagDetail1>();
	
	            foreach (fTagDetail1 u in l2)
	            {
	                fTagDetail1 t = new fTagDetail1();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.cid = u.cid;
	                t.fid = u.fid;
	                t.orignalName = u.orignalName;
	                t.virtualName = u.virtualName;
	                t.url = u.url;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            	return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}


	/// <summary>
	/// Wraps a non-empty detail list in ftagdetailssync. An empty list or a missing login gives
	/// false.
	/// </summary>
	public JsonResult getdbftagdetailssync(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            login login = l1.First();
	
	            List<fTagDetail1> l2 = new List<fTagDetail1>();
	            l2 = dbnew.fTagDetails1.Where(x => x.uid == login.Id).ToList();
	            List<fTagDetail1> list3 = new List<fTagDetail1>();
	
	            foreach (fTagDetail1 u in l2)
	            {
	                fTagDetail1 t = new fTagDetail1();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.cid = u.cid;
	                t.fid = u.fid;
	                t.orignalName = u.orignalName;
	                t.virtualName = u.virtualName;
	                t.url = u.url;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            {
	            	ftagdetailssync rt = new ftagdetailssync(list3);
	            	return Json(rt, JsonRequestBehavior.AllowGet);
	            }
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Returns the mobileNoes rows of user i, copied as Id, cid, uid, mid and number. Rows are
	/// matched on uid, so the numbers of all the user's contacts come back in one list, and each
	/// row keeps its cid.
	/// </summary>
	public JsonResult getdbmobilenum(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<mobileNo> l2 = new List<mobileNo>();
	            login login = l1.First();
	            l2 = dbnew.mobileNoes.Where(x => x.uid == login.Id).ToList();
	            List<mobileNo> list3 = new List<mobileNo>();
	            foreach (mobileNo u in l2)
	            {
	                mobileNo t = new mobileNo();
	                t.Id = u.Id;
	                t.cid = u.cid;
	                t.uid = u.uid;
	                t.mid = u.mid;
	                t.number = u.number;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            	return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Follows the same pattern as getdbmobilenum for addresses, copying Id, cid, uid, aid and
	/// address1. It returns false when the login is missing or has no rows.
	/// </summary>
	public JsonResult getdbaddresses(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<address> l2 = new List<address>();
	            login login = l1.First();
	            l2 = dbnew.addresses.Where(x => x.uid == login.Id).ToList();
	            List<address> list3 = new List<address>();
	            foreach (address u in l2)
	            {
	                address t = new address();
	                t.Id = u.Id;
	                t.cid = u.cid;
	                t.uid = u.uid;
	                t.aid = u.aid;
	                t.address1 = u.address1;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            	return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Follows the same pattern for dates, copying Id, cid, uid, did and date1, with false for a
	/// missing login or no rows.
	/// </summary>
	public JsonResult getdbdates(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<date> l2 = new List<date>();
	            login login = l1.First();
	            l2 = dbnew.dates.Where(x => x.uid == login.Id).ToList();
	            List<date> list3 = new List<date>();
	            foreach (date u in l2)
	            {
	                date t = new date();
	                t.Id = u.Id;
	                t.cid = u.cid;
	                t.uid = u.uid;
	                t.did = u.did;
	                t.date1 = u.date1;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            	return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Follows the same pattern for emails, copying Id, cid, uid, eid and emailId, with false for a
	/// missing login or no rows.
	/// </summary>
	public JsonResult getdbemail(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<email> l2 = new List<email>();
	            login login = l1.First();
	            l2 = dbnew.emails.Where(x => x.uid == login.Id).ToList();
	            List<email> list3 = new List<email>();
	            foreach (email u in l2)
	            {
	                email t = new email();
	                t.Id = u.Id;
	                t.cid = u.cid;
	                t.uid = u.uid;
	                t.eid = u.eid;
	                t.emailId = u.emailId;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            	return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Follows the same pattern for urls, copying Id, cid, uid, urlId and url1, with false for a
	/// missing login or no rows.
	/// </summary>
	public JsonResult getdburl(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<url> l2 = new List<url>();
	            login login = l1.First();
	            l2 = dbnew.urls.Where(x => x.uid == login.Id).ToList();
	            List<url> list3 = new List<url>();
	            foreach (url u in l2)
	            {
	                url t = new url();
	                t.Id = u.Id;
	                t.cid = u.cid;
	                t.uid = u.uid;
	                t.urlId = u.urlId;
	                t.url1 = u.url1;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            	return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Follows the same pattern for relativeNames, copying Id, cid, uid, rid and name, with false
	/// for a missing login or no rows.
	/// </summary>
	public JsonResult getdbrelativename(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<relativeName> l2 = new List<relativeName>();
	            login login = l1.First();
	            l2 = dbnew.relativeNames.Where(x => x.uid == login.Id).ToList();
	            List<relativeName> list3 = new List<relativeName>();
	            foreach (relativeName u in l2)
	            {
	                relativeName t = new relativeName();
	                t.Id = u.Id;
	                t.cid = u.cid;
	                t.uid = u.uid;
	                t.rid = u.rid;
	                t.name = u.name;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            	return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	            	return Json(false,JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}

	/// <summary>
	/// Follows the same pattern for socialProfiles, copying Id, cid, uid, spid and
	/// socialProfileUrl, with false for a missing login or no rows.
	/// </summary>
	public JsonResult getdbsocialprofile(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<socialProfile> l2 = new List<socialProfile>();
	            login login = l1.First();
	            l2 = dbnew.socialProfiles.Where(x => x.uid == login.Id).ToList();
	            List<socialProfile> list3 = new List<socialProfile>();
	            foreach (socialProfile u in l2)
	            {
	                socialProfile t = new socialProfile();
	                t.Id = u.Id;
	                t.cid = u.cid;
	                t.uid = u.uid;
	                t.spid = u.spid;
	                t.socialProfileUrl = u.socialProfileUrl;
	                list3.Add(t);
	            }
	            if(list3.Count>0)
	            	return Json(list3, JsonRequestBehavior.AllowGet);
	            else 
	            	return Json(false, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}
	/// <summary>
	/// The label actions copy no cid. Each mobileNoLabels row matched on uid is returned as Id, uid
	/// and label, and false is returned when the login is missing or has no labels.
	/// </summary>
	public JsonResult getdbmobilenolabel(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<mobileNoLabel> l2 = new List<mobileNoLabel>();
	            login login = l1.First();
	            l2 = dbnew.mobileNoLabels.Where(x => x.uid == login.Id).ToList();
	            List<mobileNoLabel> list3 = new List<mobileNoLabel>();
	            foreach (mobileNoLabel u in l2)
	            {
	                mobileNoLabel t = new mobileNoLabel();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.label = u.label;
	                list3.Add(t);
	            }
	            if (list3.Count > 0)
	                return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);

	}
	/// <summary>
	/// Returns the addressLabels rows of user i as Id, uid and label, or false when the login is
	/// missing or has none.
	/// </summary>
	public JsonResult getdbaddresslabel(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<addressLabel> l2 = new List<addressLabel>();
	            login login = l1.First();
	            l2 = dbnew.addressLabels.Where(x => x.uid == login.Id).ToList();
	            List<addressLabel> list3 = new List<addressLabel>();
	            foreach (addressLabel u in l2)
	            {
	                addressLabel t = new addressLabel();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.label = u.label;
	                list3.Add(t);
	            }
	            if (list3.Count > 0)
	                return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);


	}
	/// <summary>
	/// Returns the dateLabels rows of user i as Id, uid and label, or false when the login is
	/// missing or has none.
	/// </summary>
	public JsonResult getdbdatelabel(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<dateLabel> l2 = new List<dateLabel>();
	            login login = l1.First();
	            l2 = dbnew.dateLabels.Where(x => x.uid == login.Id).ToList();
	            List<dateLabel> list3 = new List<dateLabel>();
	            foreach (dateLabel u in l2)
	            {
	                dateLabel t = new dateLabel();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.label = u.label;
	                list3.Add(t);
	            }
	            if (list3.Count > 0)
	                return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);
	}
	/// <summary>
	/// Returns the emailLabels rows of user i as Id, uid and label, or false when the login is
	/// missing or has none.
	/// </summary>
	public JsonResult getdbemaillabel(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<emailLabel> l2 = new List<emailLabel>();
	            login login = l1.First();
	            l2 = dbnew.emailLabels.Where(x => x.uid == login.Id).ToList();
	            List<emailLabel> list3 = new List<emailLabel>();
	            foreach (emailLabel u in l2)
	            {
	                emailLabel t = new emailLabel();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.label = u.label;
	                list3.Add(t);
	            }
	            if (list3.Count > 0)
	                return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);


	}
	/// <summary>
	/// Returns the relativeNameLabels rows of user i as Id, uid and label, or false when the login
	/// is missing or has none.
	/// </summary>
	public JsonResult getdbrelativenamelabel(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<relativeNameLabel> l2 = new List<relativeNameLabel>();
	            login login = l1.First();
	            l2 = dbnew.relativeNameLabels.Where(x => x.uid == login.Id).ToList();
	            List<relativeNameLabel> list3 = new List<relativeNameLabel>();
	            foreach (relativeNameLabel u in l2)
	            {
	                relativeNameLabel t = new relativeNameLabel();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.label = u.label;
	                list3.Add(t);
	            }
	            if (list3.Count > 0)
	                return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);

	}
	/// <summary>
	/// Returns the socialProfileLabels rows of user i as Id, uid and label, or false when the login
	/// is missing or has none.
	/// </summary>
	public JsonResult getdbsocialprofilelabel(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<socialProfileLabel> l2 = new List<socialProfileLabel>();
	            login login = l1.First();
	            l2 = dbnew.socialProfileLabels.Where(x => x.uid == login.Id).ToList();
	            List<socialProfileLabel> list3 = new List<socialProfileLabel>();
	            foreach (socialProfileLabel u in l2)
	            {
	                socialProfileLabel t = new socialProfileLabel();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.label = u.label;
	                list3.Add(t);
	            }
	            if (list3.Count > 0)
	                return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);

	}
	/// <summary>
	/// Returns the urlLabels rows of user i as Id, uid and label, or false when the login is
	/// missing or has none.
	/// </summary>
	public JsonResult getdburllabel(string i)
	{
	        int id = int.Parse(i);
	        List<login> l1 = dbnew.logins.Where((login x) => x.Id == id).ToList();
	
	        if (l1.Count > 0)
	        {
	            List<urlLabel> l2 = new List<urlLabel>();
	            login login = l1.First();
	            l2 = dbnew.urlLabels.Where(x => x.uid == login.Id).ToList();
	            List<urlLabel> list3 = new List<urlLabel>();
	            foreach (urlLabel u in l2)
	            {
	                urlLabel t = new urlLabel();
	                t.Id = u.Id;
	                t.uid = u.uid;
	                t.label = u.label;
	                list3.Add(t);
	            }
	            if (list3.Count > 0)
	                return Json(list3, JsonRequestBehavior.AllowGet);
	            else
	                return Json(false, JsonRequestBehavior.AllowGet);
	        }
	        else
	            return Json(false, JsonRequestBehavior.AllowGet);

	}

	
	/// <summary>
	/// Creates an account from the posted login and returns its new Id as a string. Before the row
	/// is added, the account is marked active and the plain password is replaced by a salted hash.
	/// </summary>
	public string signup([System.Web.Http.FromBody]login v)
	{

	    v.isActive = 1;
	    // PBKDF2 derives a 32-byte key using a fresh random 16-byte salt, 100000 iterations and
	    // SHA-256. The stored value is base64(salt), then ':', then base64(key); 16 bytes encode
	    // to 24 characters and 32 bytes to 44, so it is 69 characters long. Checking a password
	    // means splitting at ':', decoding the salt and deriving 32 bytes again with the same
	    // iteration count and hash.
	    using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(v.password, 16, 100000, HashAlgorithmName.SHA256))
	        v.password = Convert.ToBase64String(kdf.Salt) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
	    dbnew.logins.Add(v);
	    dbnew.SaveChanges();
	    // The new row is found again by userName together with the stored hash string, and the
	    // random salt makes that string specific to this save. If no row matched, FirstOrDefault
	    // would give null and reading Id would throw.
	    int id = dbnew.logins.FirstOrDefault(x => x.userName.Equals(v.userName) && x.password.Equals(v.password)).Id;
	    return id.ToString();
	}
	/// <summary>
	/// Inserts the posted contact exactly as sent, with whatever uid it carries. It returns a fixed
	/// string whatever was saved.
	/// </summary>
	public string postcontacts([System.Web.Http.FromBody]contact1 v)
	{
	                dbnew.contacts1.Add(v);
	                dbnew.SaveChanges();



	    return "evlevik";
	}

	/// <summary>
	/// Replaces every contact whose uid is i with the posted list. An empty list leaves the user
	/// with no contacts.
	/// </summary>
	public string postcontactslist(string i, [System.Web.Http.FromBody]List<contact1> cl)
	{
	    int id = int.Parse(i);
	    List<contact1> lt = dbnew.contacts1.Where((contact1 x) => x.uid == id).ToList();
	    // The save below commits these removals before any new contact is added, so the old rows
	    // are already gone if the later save throws.
	    foreach (contact1 c in lt)
	        dbnew.contacts1.Remove(c);
	    dbnew.SaveChanges();


	    // Posted contacts are added unchanged, and their uid is not set from i here. Each must
	    // already carry uid i to be found by a later replace or delete for that user. A null list
	    // would throw at this loop, after the deletions were saved.
	    foreach (contact1 v in cl)
	    {


	        dbnew.contacts1.Add(v);
	    }
	    dbnew.SaveChanges();
	    return "evlevik";
	}

	/// <summary>
	/// Inserts one posted tag row as given and returns the same fixed string as the contact writes.
	/// </summary>
	public string postuserctag([System.Web.Http.FromBody]userCTag cl)
	{
	            dbnew.userCTags.Add(cl);
	            dbnew.SaveChanges();


	    return "evlevik";
	}

	/// <summary>
	/// Deletes every contact with uid i and returns 1 whether or not any rows existed. The reply
	/// does not tell how many rows were removed.
	/// </summary>
	public int deletecontactsync(string i)
	{
	    int id=int.Parse(i);
	    List<contact1> lt = dbnew.contacts1.Where((contact1 x) => x.uid == id).ToList();
	    foreach (contact1 c in lt)
	        dbnew.contacts1.Remove(c);

	    dbnew.SaveChanges();
	    return 1;
	}


	/// <summary>
	/// Saves the posted contact and builds its reply with string.Format. The format holds only the
	/// placeholder {0}, so the reply is "From Server:" and two spaces, followed by v.ToString().
	/// </summary>
	public string posttry([System.Web.Http.FromBody]contact1 v)
	{
	    dbnew.contacts1.Add(v);
	    dbnew.SaveChanges();
	    return string.Format("From Server:  {0}", v, " is Registered");
	}
}
}
