-- The product's schema: loaded by db/start.sh into both elrolia_local (the branch's database)
-- and elrolia_online (the central one). Columns are named as the model properties they fill.

-- == Shared: branches, cities, riders, the shipment status table ==

CREATE TABLE branches (
  Branch_Id INT PRIMARY KEY,
  Branch_Name VARCHAR(100) NOT NULL,
  Barcode CHAR(2),
  City_Id INT,
  Zone VARCHAR(50)
);

CREATE TABLE cities (
  City_Id INT PRIMARY KEY,
  City_Name VARCHAR(100) NOT NULL,
  Zone VARCHAR(50)
);

CREATE TABLE couriers (
  Cour_ID INT AUTO_INCREMENT PRIMARY KEY,
  Cour_Code VARCHAR(20) NOT NULL,
  Cour_Name VARCHAR(100),
  Station_ID INT NOT NULL,
  Courier_Type_Id INT,
  UNIQUE KEY (Station_ID, Cour_Code)
);

-- Every event of an item (a CN or a bag): RC receive, DP dispatch, AR arrival, RF return to
-- origin. CB (issued, not received) comes from books_details while an item has no row here.
CREATE TABLE shipment_status (
  Status_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Item_No VARCHAR(20) NOT NULL,
  Status CHAR(2) NOT NULL,
  Branch_Id INT NOT NULL,
  Destination_Id INT,
  Destination VARCHAR(100),
  Courier_Id INT,
  Cour_Code VARCHAR(20),
  Cour_Name VARCHAR(100),
  User_Id INT,
  Status_Date DATE NOT NULL,
  Status_Time TIME NOT NULL,
  KEY (Item_No),
  KEY (Branch_Id, Status_Date)
);

-- Booklets of CNs (Start_Range..End_Range, the digits of the CN) and whom they are issued to.
CREATE TABLE books_details (
  Book_Id INT AUTO_INCREMENT PRIMARY KEY,
  Book_Type_Id INT NOT NULL,
  Book_Type_Old VARCHAR(20),
  Start_Range BIGINT NOT NULL,
  End_Range BIGINT NOT NULL,
  Origin_Id INT,
  Province VARCHAR(50),
  Courier_Id INT,
  Cour_Code VARCHAR(20),
  Status VARCHAR(20),
  KEY (Start_Range, End_Range)
);

-- Bookings of CNs (retail and e-ship), as the booking systems hand them to the branch.
CREATE TABLE bookings (
  CN_Number VARCHAR(20) PRIMARY KEY,
  Booking_Type VARCHAR(10),
  Courier_Id INT,
  Cour_Code VARCHAR(20),
  Van_No VARCHAR(20),
  Origin_Id INT,
  Destination_Id INT,
  Pcs INT,
  Weight DECIMAL(10,2),
  Cod_Amount DECIMAL(12,2) NOT NULL DEFAULT 0,
  Book_Date DATE
);

-- CN ranges of cash-on-delivery booklets.
CREATE TABLE cod_ranges (
  Cod_Range_Id INT AUTO_INCREMENT PRIMARY KEY,
  Start_Range BIGINT NOT NULL,
  End_Range BIGINT NOT NULL,
  Origin_Id INT
);

-- Bags: one row per CN or packet bag put into a bag (Mbag master bag, Pbag packet bag).
CREATE TABLE dispatch (
  Dispatch_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Mbag VARCHAR(20),
  Pbag VARCHAR(20),
  Item_No VARCHAR(20) NOT NULL,
  Item_Type VARCHAR(2),
  Branch_Id INT NOT NULL,
  Origin_Id INT,
  Destination_Id INT,
  Destination VARCHAR(100),
  Pcs INT,
  Weight DECIMAL(10,2),
  Dispatch_Date DATE,
  Dispatch_Time TIME,
  User_Id INT,
  UNIQUE KEY (Item_No, Branch_Id)
);

-- A gatepass is one van trip from a branch.
CREATE TABLE gatepass (
  Trans_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Branch_Id INT NOT NULL,
  Van_No VARCHAR(20),
  Route_Id INT,
  Trans_Type VARCHAR(10),
  Is_Closed TINYINT NOT NULL DEFAULT 0,
  Trans_Date DATE,
  Trans_Time TIME,
  Time_Out DATETIME,
  Time_In DATETIME,
  User_Id INT
);

-- Bags and CNs loaded on a gatepass (Trans_Id_From: the gatepass they came from, combined loading).
CREATE TABLE van_loading (
  Van_Loading_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Trans_Id BIGINT NOT NULL,
  Trans_Id_From BIGINT NOT NULL DEFAULT 0,
  Item_No VARCHAR(20) NOT NULL,
  Item_Type VARCHAR(2),
  Branch_Id INT NOT NULL,
  Destination_Id INT,
  Pcs INT,
  Weight DECIMAL(10,2),
  Load_Date DATE,
  Load_Time TIME,
  User_Id INT,
  UNIQUE KEY (Trans_Id, Item_No)
);

-- Bags loaded for the airport on a gatepass.
CREATE TABLE airport_movement (
  Airport_Movement_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Trans_Id BIGINT NOT NULL,
  Trans_Type VARCHAR(10),
  Item_No VARCHAR(20) NOT NULL,
  Branch_Id INT NOT NULL,
  Destination_Id INT,
  Pcs INT,
  Weight DECIMAL(10,2),
  Load_Date DATE,
  Load_Time TIME,
  User_Id INT,
  UNIQUE KEY (Trans_Id, Item_No)
);

-- Items (bags or CNs) scanned off a van at the destination; Trans_Id 0: without a gatepass (NGP).
CREATE TABLE van_arrival (
  Van_Arrival_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Trans_Id BIGINT NOT NULL DEFAULT 0,
  Item_No VARCHAR(20) NOT NULL,
  Item_Type VARCHAR(2),
  Origin_Id INT,
  Branch_Id INT NOT NULL,
  Pcs INT,
  Weight DECIMAL(10,2),
  Arrival_Date DATE,
  Arrival_Time TIME,
  User_Id INT,
  UNIQUE KEY (Item_No, Branch_Id)
);

-- == Issue 2: users, roles, menus, apps ==

-- The current Navigator pincode (one row; CommonLogic.UpdateNavPincode changes it).
CREATE TABLE nav_pincode (
  Pincode VARCHAR(10) NOT NULL
);

-- == Issue 3: global lookups ==

-- == Issue 4: packet receive, reference CNs, e-ship ==

-- == Issue 5: booklets ==

-- == Issue 6: bags, returns, bag arrivals ==

-- == Issue 7: gatepasses, van time in / out ==

-- == Issue 8: van loading, transfer, airport, van arrival ==

-- Van changes of a gatepass (SaveVanTransfer): its loading went from From_Van_No to To_Van_No.
CREATE TABLE van_transfer (
  Van_Transfer_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Trans_Id BIGINT NOT NULL,
  Branch_Id INT NOT NULL,
  From_Van_No VARCHAR(20),
  To_Van_No VARCHAR(20),
  Transfer_Date DATE,
  Transfer_Time TIME,
  User_Id INT
);

-- == Issue 9: local routes ==

-- == Issue 10: incidents, images ==
