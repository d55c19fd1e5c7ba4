import uuid


def test_home_page(site):
    for path in ("/", "/Home/Index"):
        assert "<h2>Contacts</h2>" in site.text(path)


def test_contacts_pages_list_every_contact(site):
    i = site.signup()
    first, second = uuid.uuid4().hex, uuid.uuid4().hex
    site.text("/Device/postcontactslist?i=%d" % i, [{"uid": i, "firstName": first}, {"uid": i, "firstName": second}])
    for path in ("/Home/gettags", "/Home/Contacts"):
        page = site.text(path)
        assert first in page and second in page


def test_sync_to_server_page(site):
    assert "<h2>Sync to server</h2>" in site.text("/SyncToServer/Index")
