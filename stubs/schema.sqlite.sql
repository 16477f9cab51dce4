-- Stand-in: the SQLite form of src/Business/Business.SqlServer/Schema.sql, for running the library
-- where SQL Server can't run (tests, the example). The same four tables, INTEGER PRIMARY KEY for IDENTITY.
CREATE TABLE FoodUnitMaster (
    unitid INTEGER PRIMARY KEY,
    unitname TEXT,
    shortname TEXT
);

CREATE TABLE FoodCatagoryMaster (
    FCAT_ID INTEGER PRIMARY KEY,
    FCAT_NAME TEXT,
    Sc_id INTEGER
);

CREATE TABLE FoodItemMaster (
    ItemID INTEGER PRIMARY KEY,
    ItemName TEXT,
    UnitId INTEGER,
    FCAT_Id INTEGER,
    Price FLOAT
);

CREATE TABLE FoodConsumptionMaster (
    FC_ID INTEGER PRIMARY KEY,
    CoupanNo TEXT,
    Item_id INTEGER,
    Quantity FLOAT
);
