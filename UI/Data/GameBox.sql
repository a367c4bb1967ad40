-- 本地数据库结构(收藏、本地游戏、本地游戏分类、玩过的游戏)
CREATE TABLE Fav (
    CID INTEGER PRIMARY KEY AUTOINCREMENT,
    GameClassID INTEGER,
    GameClassName VARCHAR(50),
    GameTag TEXT,
    GameID INTEGER,
    GameName VARCHAR(100),
    GamePicUrl VARCHAR(200),
    GameUrl VARCHAR(200),
    CTime DATETIME,
    PlayNum INTEGER,
    GameType INTEGER
);
-- 收藏时写入的CID为0,取下一个编号
CREATE TRIGGER Fav_CID AFTER INSERT ON Fav WHEN NEW.CID = 0
BEGIN
    UPDATE Fav SET CID = (SELECT MAX(CID) FROM Fav) + 1 WHERE CID = 0;
END;

CREATE TABLE LocalGames (
    LocalID INTEGER PRIMARY KEY AUTOINCREMENT,
    GameType INTEGER,
    GameID INTEGER,
    GameName VARCHAR(100),
    GameClassID INTEGER,
    GameClassName VARCHAR(50),
    GameUrl VARCHAR(200),
    GamePicUrl VARCHAR(200),
    GameTag TEXT,
    GameExplain TEXT,
    GameMethods TEXT,
    DownloadTime DATETIME,
    PlayNum INTEGER,
    LastTime DATETIME,
    Annotation INTEGER,
    Explain TEXT,
    GameLocalPath VARCHAR(200),
    GamePicLocalPath VARCHAR(200),
    GameSize INTEGER
);

CREATE TABLE LocalGamesClass (
    ClassID INTEGER,
    ClassName VARCHAR(50),
    ParentID INTEGER,
    ClassDeep INTEGER,
    ClassPath VARCHAR(200),
    GameNum INTEGER,
    CreateTime DATETIME,
    OrderID INTEGER,
    GameType INTEGER
);

CREATE TABLE PlayedGame (
    PID INTEGER PRIMARY KEY AUTOINCREMENT,
    GameClassID INTEGER,
    GameClassName VARCHAR(50),
    GameTag TEXT,
    GameID INTEGER,
    GameName VARCHAR(100),
    GamePicUrl VARCHAR(200),
    GameUrl VARCHAR(200),
    LastTime DATETIME,
    PlayNum INTEGER,
    GameType INTEGER
);
