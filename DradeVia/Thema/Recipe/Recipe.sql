-- The recipe database that the Access kind of the Recipe wizard copies into its output folder
-- (RecipeAccess.xml). The build turns this script into bin/Thema/Recipe/Recipe.mdb, a database of the
-- Jet stand-in (an SQLite file, stubs/Jet). One row a recipe, as in Recipe.csv: the recipe's number
-- and the values written into the node when the node asks for that number.

CREATE TABLE Recipe (
	RecipeNumber INT PRIMARY KEY,
	Value1 INT,
	Value2 INT,
	Value3 INT
);

INSERT INTO Recipe VALUES (1, 100, 200, 300);
INSERT INTO Recipe VALUES (2, 110, 210, 310);
