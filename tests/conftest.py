# Starts the site with the README's start command on a port of its own and stops it at the end.
import json, os, signal, socket, sqlite3, subprocess, time, urllib.request, uuid
import pytest

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
DB = os.path.join(ROOT, "src", "App_Data", "Database1.sqlite")


class Site:
    def __init__(self, port):
        self.base = "http://127.0.0.1:%d" % port

    def text(self, path, body=None):
        data = None if body is None else json.dumps(body).encode()
        req = urllib.request.Request(self.base + path, data, {"Content-Type": "application/json"})
        with urllib.request.urlopen(req, timeout=120) as r:
            return r.read().decode()

    def json(self, path, body=None):
        return json.loads(self.text(path, body))

    def signup(self):
        return int(self.text("/Device/signup", {"userName": uuid.uuid4().hex, "password": "pw"}))

    def insert(self, table, **row):
        with sqlite3.connect(DB) as db:
            cur = db.execute("INSERT INTO %s (%s) VALUES (%s)" % (table, ",".join(row), ",".join("?" * len(row))),
                             list(row.values()))
            return cur.lastrowid


@pytest.fixture(scope="session")
def site():
    with socket.socket() as s:
        s.bind(("127.0.0.1", 0))
        port = s.getsockname()[1]
    proc = subprocess.Popen([os.path.join(ROOT, "start")], env=dict(os.environ, PORT=str(port)),
                            start_new_session=True)
    site = Site(port)
    try:
        deadline = time.time() + 600
        while True:
            try:
                site.text("/Device/getdbcontact?i=0")
                break
            except OSError:
                if proc.poll() is not None or time.time() > deadline:
                    raise
                time.sleep(2)
        yield site
    finally:
        os.killpg(proc.pid, signal.SIGTERM)
        proc.wait(timeout=60)
