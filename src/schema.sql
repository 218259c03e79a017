CREATE TABLE Setting (Key TEXT, HostIP1 TEXT, HostIP2 TEXT, HostIP3 TEXT, HostIP4 TEXT, PORT TEXT, DM TEXT);
INSERT INTO Setting VALUES ('hostplc', '', '', '', '', '', '');

CREATE TABLE ScanData (
    WorkDate TEXT DEFAULT '', WorkTime TEXT DEFAULT '', PRILATOR TEXT DEFAULT '', ANINew TEXT DEFAULT '',
    TORNETIXLabel TEXT DEFAULT '', CustomerKanban TEXT DEFAULT '', CustomerLabelQRCode TEXT DEFAULT '',
    Qty TEXT DEFAULT '', Point TEXT DEFAULT '', Leader TEXT DEFAULT '', UserID TEXT DEFAULT '', OKNG TEXT DEFAULT '');

CREATE TABLE Users (No TEXT, Uid TEXT, Password TEXT, Fullname TEXT, Role TEXT);
INSERT INTO Users VALUES ('1', 'admin', 'admin', 'Administrator', 'admin');
