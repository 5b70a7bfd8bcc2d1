-- The MariaDB settings table that ToolsClass.Database reads and writes when MariaDBActive is set.
CREATE DATABASE IF NOT EXISTS meldarix;
CREATE TABLE IF NOT EXISTS meldarix.settings (name VARCHAR(100) NOT NULL, value TEXT, mw INT NOT NULL, pc VARCHAR(100) NOT NULL);
