-- The four tables of the canteen's food records, for SQL Server.
CREATE TABLE FoodUnitMaster (
    unitid INT IDENTITY(1,1) PRIMARY KEY,
    unitname NVARCHAR(100),
    shortname NVARCHAR(20)
);

CREATE TABLE FoodCatagoryMaster (
    FCAT_ID INT IDENTITY(1,1) PRIMARY KEY,
    FCAT_NAME NVARCHAR(100),
    Sc_id INT
);

CREATE TABLE FoodItemMaster (
    ItemID INT IDENTITY(1,1) PRIMARY KEY,
    ItemName NVARCHAR(100),
    UnitId INT,
    FCAT_Id INT,
    Price FLOAT
);

CREATE TABLE FoodConsumptionMaster (
    FC_ID INT IDENTITY(1,1) PRIMARY KEY,
    CoupanNo NVARCHAR(50),
    Item_id INT,
    Quantity FLOAT
);
