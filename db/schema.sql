-- TalteLix database for MariaDB: the tables the pages read and write, and the stored
-- procedures that Components/SqlDB.cs calls by name (parameters in the order the Dal passes them).
CREATE DATABASE IF NOT EXISTS taltelix CHARACTER SET utf8mb4;
USE taltelix;

CREATE TABLE Admin (
  A_Admin_ID INT AUTO_INCREMENT PRIMARY KEY,
  A_Login_ID VARCHAR(50), A_Login_Password VARCHAR(50), A_Admin_Name VARCHAR(50),
  A_Type INT, A_Phone VARCHAR(50), A_CardID VARCHAR(50), A_Address VARCHAR(200),
  A_time DATETIME, P_Hide INT DEFAULT 2);

CREATE TABLE Personnel (
  P_ID INT AUTO_INCREMENT PRIMARY KEY,
  P_Number VARCHAR(50), P_Name VARCHAR(50), P_Phone VARCHAR(50), P_Address VARCHAR(200),
  P_StartTime DATETIME, A_Admin_ID INT, P_Time DATETIME, P_Hide INT DEFAULT 2);

CREATE TABLE Server (
  S_ID INT AUTO_INCREMENT PRIMARY KEY,
  S_Name VARCHAR(100));

CREATE TABLE Produce (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  P_ID INT, S_ServerID INT, P_Skill VARCHAR(100), P_Monture VARCHAR(100), P_Value INT,
  P_Lose INT, P_Job VARCHAR(100), P_Time DATETIME, P_BusinessID VARCHAR(100),
  P_Grade VARCHAR(50), A_Admin_ID INT, P_Hide INT DEFAULT 2);

CREATE TABLE PersonnelUse (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  P_ID INT, S_ServerID INT, P_StartJobValue INT, P_EndJobValue INT, P_AllValue INT,
  P_TaskValue INT, P_Complete VARCHAR(10), P_Time DATETIME, P_Count INT, P_Day INT, A_Admin_ID INT);

CREATE TABLE GroupUse (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  P_ID INT, S_ServerID INT, G_StartJobValue INT, G_EndJobValue INT, P_BusinessID VARCHAR(100),
  G_Time DATETIME, G_AllCount INT, G_Count INT, G_Day INT, A_Admin_ID INT);

CREATE TABLE Sell (
  S_ID INT AUTO_INCREMENT PRIMARY KEY,
  P_BusinessID VARCHAR(100), S_Count INT, S_CliectID VARCHAR(100), S_Price DOUBLE,
  S_CliectName VARCHAR(100), S_Type INT, S_State INT, S_ServerID INT, S_Time DATETIME,
  S_Day INT, A_Admin_ID INT, P_ID INT);

-- the first system administrator, so that the first log-in is possible
INSERT INTO Admin (A_Login_ID, A_Login_Password, A_Admin_Name, A_Type, A_time, P_Hide)
VALUES ('admin', 'admin', '管理员', 1, NOW(), 2);

DELIMITER //

-- Table and column names are joined into the text; every value goes through EXECUTE ... USING.
CREATE PROCEDURE AllGetCount(IN in_table VARCHAR(64), IN in_decide BOOLEAN, IN in_cond VARCHAR(64),
  IN in_result VARCHAR(255), IN in_dcond VARCHAR(64), IN in_dresult VARCHAR(255))
BEGIN
  SET @r = in_result, @d = in_dresult;
  IF in_decide THEN
    SET @q = CONCAT('SELECT COUNT(*) FROM `', in_table, '` WHERE ', in_cond, ' = ? AND ', in_dcond, ' = ?');
    PREPARE st FROM @q; EXECUTE st USING @r, @d;
  ELSE
    SET @q = CONCAT('SELECT COUNT(*) FROM `', in_table, '`');
    PREPARE st FROM @q; EXECUTE st;
  END IF;
  DEALLOCATE PREPARE st;
END //

CREATE PROCEDURE AllGetOneModel(IN in_table VARCHAR(64), IN in_cond VARCHAR(64), IN in_result VARCHAR(255),
  IN in_order VARCHAR(64), IN in_dcond VARCHAR(64), IN in_dresult VARCHAR(255))
BEGIN
  SET @r = in_result, @d = in_dresult;
  SET @q = CONCAT('SELECT * FROM `', in_table, '` WHERE ', in_cond, ' = ? AND ', in_dcond, ' = ? ORDER BY ', in_order);
  PREPARE st FROM @q; EXECUTE st USING @r, @d; DEALLOCATE PREPARE st;
END //

CREATE PROCEDURE AllDelete(IN in_table VARCHAR(64), IN in_cond VARCHAR(64), IN in_result VARCHAR(255))
BEGIN
  SET @r = in_result;
  SET @q = CONCAT('DELETE FROM `', in_table, '` WHERE ', in_cond, ' = ?');
  PREPARE st FROM @q; EXECUTE st USING @r; DEALLOCATE PREPARE st;
END //

CREATE PROCEDURE Admin_Delete(IN in_table VARCHAR(64), IN in_cond VARCHAR(64), IN in_result VARCHAR(255), IN in_hide INT)
BEGIN
  SET @r = in_result, @h = in_hide;
  SET @q = CONCAT('UPDATE `', in_table, '` SET P_Hide = ? WHERE ', in_cond, ' = ?');
  PREPARE st FROM @q; EXECUTE st USING @h, @r; DEALLOCATE PREPARE st;
END //

CREATE PROCEDURE Admin_Page(IN in_start INT, IN in_end INT)
BEGIN
  DECLARE skip INT DEFAULT GREATEST(in_start - 1, 0);
  DECLARE take INT DEFAULT GREATEST(in_end - in_start + 1, 0);
  SELECT * FROM Admin WHERE P_Hide = 2 ORDER BY A_Admin_ID LIMIT skip, take;
END //

CREATE PROCEDURE Admin_Login(IN in_login VARCHAR(50), IN in_password VARCHAR(50))
BEGIN
  SELECT * FROM Admin WHERE A_Login_ID = in_login AND A_Login_Password = in_password AND P_Hide = 2;
END //

CREATE PROCEDURE Admin_ADD(IN in_login VARCHAR(50), IN in_password VARCHAR(50), IN in_name VARCHAR(50),
  IN in_type INT, IN in_phone VARCHAR(50), IN in_card VARCHAR(50), IN in_address VARCHAR(200),
  IN in_time DATETIME, IN in_hide INT)
BEGIN
  INSERT INTO Admin (A_Login_ID, A_Login_Password, A_Admin_Name, A_Type, A_Phone, A_CardID, A_Address, A_time, P_Hide)
  VALUES (in_login, in_password, in_name, in_type, in_phone, in_card, in_address, in_time, in_hide);
END //

CREATE PROCEDURE Admin_Update(IN in_id INT, IN in_login VARCHAR(50), IN in_password VARCHAR(50), IN in_name VARCHAR(50),
  IN in_type INT, IN in_phone VARCHAR(50), IN in_card VARCHAR(50), IN in_address VARCHAR(200))
BEGIN
  UPDATE Admin SET A_Login_ID = in_login, A_Login_Password = in_password, A_Admin_Name = in_name, A_Type = in_type,
    A_Phone = in_phone, A_CardID = in_card, A_Address = in_address WHERE A_Admin_ID = in_id;
END //

CREATE PROCEDURE Personnel_Page(IN in_start INT, IN in_end INT, IN in_result VARCHAR(50))
BEGIN
  DECLARE skip INT DEFAULT GREATEST(in_start - 1, 0);
  DECLARE take INT DEFAULT GREATEST(in_end - in_start + 1, 0);
  SELECT * FROM Personnel WHERE A_Admin_ID = in_result AND P_Hide = 2 ORDER BY P_ID LIMIT skip, take;
END //

CREATE PROCEDURE Personnel_ADD(IN in_name VARCHAR(50), IN in_phone VARCHAR(50), IN in_address VARCHAR(200),
  IN in_start DATETIME, IN in_admin INT, IN in_time DATETIME, IN in_number VARCHAR(50), IN in_hide INT)
BEGIN
  INSERT INTO Personnel (P_Name, P_Phone, P_Address, P_StartTime, A_Admin_ID, P_Time, P_Number, P_Hide)
  VALUES (in_name, in_phone, in_address, in_start, in_admin, in_time, in_number, in_hide);
END //

CREATE PROCEDURE Personnel_Update(IN in_id INT, IN in_name VARCHAR(50), IN in_phone VARCHAR(50), IN in_address VARCHAR(200),
  IN in_start DATETIME, IN in_admin INT, IN in_number VARCHAR(50))
BEGIN
  UPDATE Personnel SET P_Name = in_name, P_Phone = in_phone, P_Address = in_address, P_StartTime = in_start,
    A_Admin_ID = in_admin, P_Number = in_number WHERE P_ID = in_id;
END //

CREATE PROCEDURE Server_Page(IN in_start INT, IN in_end INT)
BEGIN
  DECLARE skip INT DEFAULT GREATEST(in_start - 1, 0);
  DECLARE take INT DEFAULT GREATEST(in_end - in_start + 1, 0);
  SELECT * FROM Server ORDER BY S_ID LIMIT skip, take;
END //

CREATE PROCEDURE Server_ADD(IN in_name VARCHAR(100))
BEGIN
  INSERT INTO Server (S_Name) VALUES (in_name);
END //

CREATE PROCEDURE Produce_Page(IN in_start INT, IN in_end INT, IN in_result VARCHAR(50))
BEGIN
  DECLARE skip INT DEFAULT GREATEST(in_start - 1, 0);
  DECLARE take INT DEFAULT GREATEST(in_end - in_start + 1, 0);
  SELECT * FROM Produce WHERE A_Admin_ID = in_result AND P_Hide = 2 ORDER BY ID LIMIT skip, take;
END //

CREATE PROCEDURE Produce_Add(IN in_pid INT, IN in_server INT, IN in_skill VARCHAR(100), IN in_monture VARCHAR(100),
  IN in_value INT, IN in_lose INT, IN in_job VARCHAR(100), IN in_time DATETIME, IN in_business VARCHAR(100),
  IN in_grade VARCHAR(50), IN in_admin INT, IN in_hide INT)
BEGIN
  INSERT INTO Produce (P_ID, S_ServerID, P_Skill, P_Monture, P_Value, P_Lose, P_Job, P_Time, P_BusinessID, P_Grade, A_Admin_ID, P_Hide)
  VALUES (in_pid, in_server, in_skill, in_monture, in_value, in_lose, in_job, in_time, in_business, in_grade, in_admin, in_hide);
END //

CREATE PROCEDURE Produce_Update(IN in_id INT, IN in_pid INT, IN in_server INT, IN in_skill VARCHAR(100),
  IN in_monture VARCHAR(100), IN in_value INT, IN in_lose INT, IN in_job VARCHAR(100), IN in_business VARCHAR(100),
  IN in_grade VARCHAR(50), IN in_admin INT)
BEGIN
  UPDATE Produce SET P_ID = in_pid, S_ServerID = in_server, P_Skill = in_skill, P_Monture = in_monture, P_Value = in_value,
    P_Lose = in_lose, P_Job = in_job, P_BusinessID = in_business, P_Grade = in_grade, A_Admin_ID = in_admin WHERE ID = in_id;
END //

CREATE PROCEDURE PersonnelUse_Page(IN in_start INT, IN in_end INT, IN in_result VARCHAR(50))
BEGIN
  DECLARE skip INT DEFAULT GREATEST(in_start - 1, 0);
  DECLARE take INT DEFAULT GREATEST(in_end - in_start + 1, 0);
  SELECT * FROM PersonnelUse WHERE A_Admin_ID = in_result ORDER BY ID DESC LIMIT skip, take;
END //

CREATE PROCEDURE PersonnelUse_Add(IN in_pid INT, IN in_server INT, IN in_start INT, IN in_end INT, IN in_all INT,
  IN in_task INT, IN in_complete VARCHAR(10), IN in_time DATETIME, IN in_count INT, IN in_day INT, IN in_admin INT)
BEGIN
  INSERT INTO PersonnelUse (P_ID, S_ServerID, P_StartJobValue, P_EndJobValue, P_AllValue, P_TaskValue, P_Complete, P_Time, P_Count, P_Day, A_Admin_ID)
  VALUES (in_pid, in_server, in_start, in_end, in_all, in_task, in_complete, in_time, in_count, in_day, in_admin);
END //

CREATE PROCEDURE PersonnelUse_Update(IN in_id INT, IN in_start INT, IN in_end INT, IN in_task INT, IN in_count INT, IN in_day INT)
BEGIN
  UPDATE PersonnelUse SET P_StartJobValue = in_start, P_EndJobValue = in_end, P_TaskValue = in_task, P_Count = in_count,
    P_Day = in_day, P_AllValue = in_start + in_end, P_Complete = IF(in_count >= 2, '1', P_Complete) WHERE ID = in_id;
END //

CREATE PROCEDURE AllGetCountModel(IN in_admin VARCHAR(50), IN in_pid VARCHAR(50), IN in_count VARCHAR(10),
  IN in_from VARCHAR(50), IN in_to VARCHAR(50))
BEGIN
  SELECT * FROM PersonnelUse
  WHERE (IFNULL(in_admin, '') = '' OR A_Admin_ID = in_admin) AND (IFNULL(in_pid, '') = '' OR P_ID = in_pid)
    AND (in_count = '0' OR P_Day = in_count)
    AND P_Time >= CAST(in_from AS DATETIME) AND P_Time < CAST(in_to AS DATE) + INTERVAL 1 DAY
  ORDER BY ID;
END //

CREATE PROCEDURE GroupUse_Page(IN in_start INT, IN in_end INT, IN in_decide BOOLEAN, IN in_sp INT)
BEGIN
  DECLARE skip INT DEFAULT GREATEST(in_start - 1, 0);
  DECLARE take INT DEFAULT GREATEST(in_end - in_start + 1, 0);
  SELECT * FROM GroupUse WHERE NOT in_decide OR A_Admin_ID = in_sp ORDER BY ID DESC LIMIT skip, take;
END //

CREATE PROCEDURE GroupUse_Add(IN in_pid INT, IN in_server INT, IN in_start INT, IN in_end INT, IN in_business VARCHAR(100),
  IN in_time DATETIME, IN in_all INT, IN in_count INT, IN in_day INT, IN in_admin INT)
BEGIN
  INSERT INTO GroupUse (P_ID, S_ServerID, G_StartJobValue, G_EndJobValue, P_BusinessID, G_Time, G_AllCount, G_Count, G_Day, A_Admin_ID)
  VALUES (in_pid, in_server, in_start, in_end, in_business, in_time, in_all, in_count, in_day, in_admin);
END //

CREATE PROCEDURE GroupUse_Update(IN in_id INT, IN in_start INT, IN in_end INT, IN in_business VARCHAR(100),
  IN in_count INT, IN in_day INT, IN in_all INT)
BEGIN
  UPDATE GroupUse SET G_StartJobValue = in_start, G_EndJobValue = in_end, P_BusinessID = in_business, G_Count = in_count,
    G_Day = in_day, G_AllCount = in_all WHERE ID = in_id;
END //

CREATE PROCEDURE Sell_Page(IN in_start INT, IN in_end INT, IN in_decide BOOLEAN, IN in_sp INT)
BEGIN
  DECLARE skip INT DEFAULT GREATEST(in_start - 1, 0);
  DECLARE take INT DEFAULT GREATEST(in_end - in_start + 1, 0);
  SELECT * FROM Sell WHERE NOT in_decide OR A_Admin_ID = in_sp ORDER BY S_ID DESC LIMIT skip, take;
END //

CREATE PROCEDURE Sell_Add(IN in_id INT, IN in_business VARCHAR(100), IN in_count INT, IN in_client VARCHAR(100),
  IN in_price DOUBLE, IN in_clientname VARCHAR(100), IN in_type INT, IN in_state INT, IN in_server INT,
  IN in_time DATETIME, IN in_day INT, IN in_admin INT, IN in_pid INT)
BEGIN
  INSERT INTO Sell (P_BusinessID, S_Count, S_CliectID, S_Price, S_CliectName, S_Type, S_State, S_ServerID, S_Time, S_Day, A_Admin_ID, P_ID)
  VALUES (in_business, in_count, in_client, in_price, in_clientname, in_type, in_state, in_server, in_time, in_day, in_admin, in_pid);
END //

CREATE PROCEDURE Sell_Update(IN in_id INT, IN in_business VARCHAR(100), IN in_count INT, IN in_client VARCHAR(100),
  IN in_price DOUBLE, IN in_clientname VARCHAR(100), IN in_type INT, IN in_state INT, IN in_server INT,
  IN in_time DATETIME, IN in_day INT, IN in_admin INT)
BEGIN
  UPDATE Sell SET P_BusinessID = in_business, S_Count = in_count, S_CliectID = in_client, S_Price = in_price,
    S_CliectName = in_clientname, S_Type = in_type, S_State = in_state, S_ServerID = in_server, S_Time = in_time,
    S_Day = in_day, A_Admin_ID = in_admin WHERE S_ID = in_id;
END //

CREATE PROCEDURE AllGetCountSell(IN in_admin VARCHAR(50), IN in_pid VARCHAR(50), IN in_count VARCHAR(10),
  IN in_from VARCHAR(50), IN in_to VARCHAR(50))
BEGIN
  SELECT * FROM Sell
  WHERE (IFNULL(in_admin, '') = '' OR A_Admin_ID = in_admin) AND (IFNULL(in_pid, '') = '' OR P_ID = in_pid)
    AND (in_count = '0' OR S_Day = in_count)
    AND S_Time >= CAST(in_from AS DATETIME) AND S_Time < CAST(in_to AS DATE) + INTERVAL 1 DAY
  ORDER BY S_ID;
END //

DELIMITER ;
