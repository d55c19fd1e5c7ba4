import sqlite3, uuid
import pytest
from conftest import DB

UNKNOWN = 999999


def names(rows):
    return sorted(r["firstName"] for r in rows)


def test_signup_answers_new_login_id(site):
    first, second = site.signup(), site.signup()
    assert second > first > 0
    with sqlite3.connect(DB) as db:
        assert db.execute("SELECT password FROM logins WHERE Id = ?", (second,)).fetchone()[0] != "pw"


def test_getdblogin_answers_that_logins_own_data(site):
    name = uuid.uuid4().hex
    i = int(site.text("/Device/signup", {"userName": name, "password": "pw", "email": "x@y.z",
                                         "dob": "01/02/2000", "firstName": "Ann", "lastName": "Lee"}))
    login = site.json("/Device/getdblogin?i=%d" % i)
    assert (login["Id"], login["userName"], login["password"], login["email"]) == (i, name, None, "x@y.z")
    assert (login["dob"], login["firstName"], login["lastName"], login["isActive"]) == ("01/02/2000", "Ann", "Lee", 1)
    assert site.json("/Device/getdblogin?i=%d" % UNKNOWN) is False


def test_posted_contacts_are_listed_plain_and_wrapped(site):
    i = site.signup()
    site.text("/Device/postcontacts", {"uid": i, "firstName": "Ann"})
    assert site.text("/Device/posttry", {"uid": i, "firstName": "Bob"}).startswith("From Server:")
    assert names(site.json("/Device/getdbcontact?i=%d" % i)) == ["Ann", "Bob"]
    assert names(site.json("/Device/getdbcontactsync?i=%d" % i)["contacts"]) == ["Ann", "Bob"]


def test_contacts_answer_false_when_none_or_unknown(site):
    i = site.signup()
    assert site.json("/Device/getdbcontact?i=%d" % i) is False
    assert site.json("/Device/getdbcontactsync?i=%d" % i) == {"contacts": []}
    assert site.json("/Device/getdbcontact?i=%d" % UNKNOWN) is False
    assert site.json("/Device/getdbcontactsync?i=%d" % UNKNOWN) is False


def test_postcontactslist_replaces_the_logins_contacts(site):
    i, other = site.signup(), site.signup()
    site.text("/Device/postcontacts", {"uid": i, "firstName": "Old"})
    site.text("/Device/postcontacts", {"uid": other, "firstName": "Kept"})
    site.text("/Device/postcontactslist?i=%d" % i, [{"uid": i, "firstName": "Cy"}, {"uid": i, "firstName": "Di"}])
    assert names(site.json("/Device/getdbcontact?i=%d" % i)) == ["Cy", "Di"]
    assert names(site.json("/Device/getdbcontact?i=%d" % other)) == ["Kept"]


def test_deletecontactsync_deletes_the_logins_contacts(site):
    i = site.signup()
    site.text("/Device/postcontacts", {"uid": i, "firstName": "Ann"})
    assert site.json("/Device/deletecontactsync?i=%d" % i) == 1
    assert site.json("/Device/getdbcontact?i=%d" % i) is False


def test_contact_tags_posted_are_listed(site):
    i, empty = site.signup(), site.signup()
    for tag in ("work", "home"):
        site.text("/Device/postuserctag", {"uid": i, "cTagName": tag})
    assert sorted(t["cTagName"] for t in site.json("/Device/getdbuserCTag?i=%d" % i)) == ["home", "work"]
    assert len(site.json("/Device/getdbuserCTagsync?i=%d" % i)["userctag"]) == 2
    assert site.json("/Device/getdbuserCTag?i=%d" % empty) is False
    assert site.json("/Device/getdbuserCTagsync?i=%d" % empty) == {"userctag": []}


def test_contact_tag_links_of_the_logins_contacts(site):
    i, empty = site.signup(), site.signup()
    site.text("/Device/postuserctag", {"uid": i, "cTagName": "work"})
    tag = site.json("/Device/getdbuserCTag?i=%d" % i)[0]["Id"]
    site.text("/Device/postcontactslist?i=%d" % i, [{"uid": i, "firstName": "Ann"}, {"uid": i, "firstName": "Bob"}])
    links = sorted(site.insert("contactCTags", uctid=tag, cid=c["Id"]) for c in site.json("/Device/getdbcontact?i=%d" % i))
    assert sorted(l["Id"] for l in site.json("/Device/getdbcontactctag?i=%d" % i)) == links
    assert sorted(l["Id"] for l in site.json("/Device/getdbcontactctagsync?i=%d" % i)["contactctag"]) == links
    site.text("/Device/postcontacts", {"uid": empty, "firstName": "Untagged"})
    assert site.json("/Device/getdbcontactctag?i=%d" % empty) is False
    assert site.json("/Device/getdbcontactctagsync?i=%d" % UNKNOWN) is False


def test_file_tags_and_their_details(site):
    i, empty = site.signup(), site.signup()
    tags = [site.insert("userFTags", uid=i, fTagName=n) for n in ("docs", "pics")]
    details = [site.insert("fTagDetails1", uid=i, fid=f, orignalName="a.txt", virtualName="v", url="/f") for f in tags]
    assert sorted(t["Id"] for t in site.json("/Device/getdbuserfTag?i=%d" % i)) == tags
    assert sorted(t["Id"] for t in site.json("/Device/getdbuserfTagsync?i=%d" % i)["userftag"]) == tags
    assert sorted(d["Id"] for d in site.json("/Device/getdbftagdetails?i=%d" % i)) == details
    assert sorted(d["Id"] for d in site.json("/Device/getdbftagdetailssync?i=%d" % i)["ftagdetails"]) == details
    for action in ("getdbuserfTag", "getdbuserfTagsync", "getdbftagdetails", "getdbftagdetailssync"):
        assert site.json("/Device/%s?i=%d" % (action, empty)) is False


@pytest.mark.parametrize("action,table,idcol,col", [
    ("getdbmobilenum", "mobileNoes", "mid", "number"),
    ("getdbaddresses", "addresses", "aid", "address1"),
    ("getdbdates", "dates", "did", "date1"),
    ("getdbemail", "emails", "eid", "emailId"),
    ("getdburl", "urls", "urlId", "url1"),
    ("getdbrelativename", "relativeNames", "rid", "name"),
    ("getdbsocialprofile", "socialProfiles", "spid", "socialProfileUrl"),
])
def test_contact_details_of_the_login(site, action, table, idcol, col):
    i, other = site.signup(), site.signup()
    site.insert(table, uid=other, cid=1, **{idcol: 1, col: "not mine"})
    for n, value in enumerate(("one", "two")):
        site.insert(table, uid=i, cid=7, **{idcol: n, col: value})
    rows = site.json("/Device/%s?i=%d" % (action, i))
    assert sorted((r[idcol], r[col], r["cid"], r["uid"]) for r in rows) == [(0, "one", 7, i), (1, "two", 7, i)]
    assert site.json("/Device/%s?i=%d" % (action, site.signup())) is False


@pytest.mark.parametrize("action,table", [
    ("getdbmobilenolabel", "mobileNoLabels"),
    ("getdbaddresslabel", "addressLabels"),
    ("getdbdatelabel", "dateLabels"),
    ("getdbemaillabel", "emailLabels"),
    ("getdbrelativenamelabel", "relativeNameLabels"),
    ("getdbsocialprofilelabel", "socialProfileLabels"),
    ("getdburllabel", "urlLabels"),
])
def test_labels_of_the_login(site, action, table):
    i, other = site.signup(), site.signup()
    site.insert(table, uid=other, label="not mine")
    for label in ("home", "work"):
        site.insert(table, uid=i, label=label)
    assert sorted(r["label"] for r in site.json("/Device/%s?i=%d" % (action, i))) == ["home", "work"]
    assert site.json("/Device/%s?i=%d" % (action, UNKNOWN)) is False
