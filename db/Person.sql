CREATE DATABASE IF NOT EXISTS IBatisNet;
USE IBatisNet;
CREATE OR REPLACE TABLE Person (Id INT PRIMARY KEY, Name VARCHAR(50), Weight INT, Height INT);
INSERT INTO Person VALUES (1, 'Tom', 70, 175), (2, 'Jerry', 55, 160), (3, 'Lucy', 90, 182);
DELIMITER //
CREATE OR REPLACE PROCEDURE GetOutPerson(IN Id INT, OUT MaxWeight INT, OUT MinHeight INT)
BEGIN
  SELECT MAX(Weight), MIN(Height) INTO MaxWeight, MinHeight FROM Person;
  SELECT * FROM Person WHERE Person.Id = Id;
END//
DELIMITER ;
GRANT ALL ON IBatisNet.* TO 'ibatis'@'localhost' IDENTIFIED BY 'ibatis';
