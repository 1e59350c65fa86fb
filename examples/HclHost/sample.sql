-- The sample database of the external data jobs: one table of items; the user hcl (no password, this
-- machine only) may read it.
CREATE DATABASE IF NOT EXISTS hclsample;
CREATE USER IF NOT EXISTS 'hcl'@'localhost';
GRANT SELECT ON hclsample.* TO 'hcl'@'localhost';
USE hclsample;
DROP TABLE IF EXISTS items;
CREATE TABLE items (name TEXT NOT NULL, qty INT);
INSERT INTO items (name, qty) VALUES ('Apple', 12), ('Pear', 5), ('Plum', NULL);
