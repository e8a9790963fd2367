-- The product's schema: loaded by db/start.sh into both elrolia_local (the branch's database)
-- and elrolia_online (the central one). Columns are named as the model properties they fill.

-- Branches, cities, riders, the shipment status table

CREATE TABLE branches (
  Branch_Id INT PRIMARY KEY,
  Branch_Name VARCHAR(100) NOT NULL,
  Barcode CHAR(2),
  City_Id INT,
  Zone VARCHAR(50),
  Region VARCHAR(50)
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
  CN_Ref VARCHAR(20),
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
-- Status: 'Ordered' (BooksLogic.AddBooksOrder), 'Received' (stock received: sets Received_Date),
-- 'Downloaded' (SaveManuallyDownloadedBooks) or what UpdateBookStatus sets (Status_Date: its day).
-- Issue_Date: the day it was issued to a rider (Courier_Id) or an express center.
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
  Order_Id INT,
  Express_Center_Id INT,
  Barcode CHAR(2),
  Denom INT,
  Status_Date DATE,
  Received_Date DATE,
  Issue_Date DATE,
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
  Book_Date DATE,
  Mail_No INT NOT NULL DEFAULT 0
);

-- CN ranges of cash-on-delivery booklets (Is_RMS 1: a range of the RMS system).
CREATE TABLE cod_ranges (
  Cod_Range_Id INT AUTO_INCREMENT PRIMARY KEY,
  Start_Range BIGINT NOT NULL,
  End_Range BIGINT NOT NULL,
  Origin_Id INT,
  Is_RMS TINYINT NOT NULL DEFAULT 0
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

-- Users, roles, menus, apps

CREATE TABLE apps (
  App_Id INT PRIMARY KEY,
  App_Name VARCHAR(50) NOT NULL
);

CREATE TABLE roles (
  Role_Id INT AUTO_INCREMENT PRIMARY KEY,
  Role_Name VARCHAR(50) NOT NULL,
  Role_Type VARCHAR(20),
  App_Id INT NOT NULL
);

CREATE TABLE menus (
  Menu_Id INT AUTO_INCREMENT PRIMARY KEY,
  Menu_Name VARCHAR(100) NOT NULL,
  App_Id INT NOT NULL
);

-- The menus a role may open.
CREATE TABLE role_menus (
  Role_Id INT NOT NULL,
  Menu_Id INT NOT NULL,
  PRIMARY KEY (Role_Id, Menu_Id)
);

-- User_Password holds SHA2(password, 256); City_Id is the user's default city.
CREATE TABLE users (
  User_Id INT UNSIGNED AUTO_INCREMENT PRIMARY KEY,
  User_Name VARCHAR(50) NOT NULL UNIQUE,
  User_Password CHAR(64) NOT NULL,
  User_Email VARCHAR(100),
  User_Employee_no VARCHAR(20),
  User_Type CHAR(1),
  Is_Online TINYINT NOT NULL DEFAULT 0,
  City_Id INT,
  Other_City_Ids VARCHAR(500),
  Activation_Code VARCHAR(64),
  Is_Active TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE user_roles (
  User_Id INT UNSIGNED NOT NULL,
  Role_Id INT NOT NULL,
  App_Id INT NOT NULL,
  PRIMARY KEY (User_Id, Role_Id)
);

CREATE TABLE user_logs (
  User_Log_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  User_Id INT UNSIGNED NOT NULL,
  Live_IP VARCHAR(50),
  Login_Time DATETIME NOT NULL,
  Logout_Time DATETIME
);

-- The files the local desktop app downloads.
CREATE TABLE local_files (
  File_Name VARCHAR(100) NOT NULL,
  File_Url VARCHAR(300) NOT NULL
);

-- The current Navigator pincode (one row; CommonLogic.UpdateNavPincode changes it).
CREATE TABLE nav_pincode (
  Pincode VARCHAR(10) NOT NULL
);

-- Global lookups

CREATE TABLE departments (
  Department_Id INT PRIMARY KEY,
  Department_Name VARCHAR(100) NOT NULL
);

CREATE TABLE clients (
  Client_Id INT PRIMARY KEY,
  Client_Name VARCHAR(100) NOT NULL,
  City_Id INT,
  KEY (City_Id)
);

CREATE TABLE courier_types (
  Courier_Type_Id INT PRIMARY KEY,
  Courier_Type_Name VARCHAR(50) NOT NULL
);

-- Book types (Book_Type_Old: the type's id in the old system).
CREATE TABLE book_types (
  Book_Type_Id INT PRIMARY KEY,
  Book_Type_Name VARCHAR(50) NOT NULL,
  Book_Type_Old INT
);

-- Products; GetDivisions lists them.
CREATE TABLE products (
  Product_Id INT PRIMARY KEY,
  Product_Name VARCHAR(50) NOT NULL
);

CREATE TABLE product_series (
  Series_Id INT PRIMARY KEY,
  Series_Name VARCHAR(50) NOT NULL
);

CREATE TABLE provinces (
  Province_Id INT PRIMARY KEY,
  Province_Name VARCHAR(50) NOT NULL
);

CREATE TABLE special_instructions (
  Instruction_Id INT PRIMARY KEY,
  Instruction_Name VARCHAR(100) NOT NULL
);

CREATE TABLE employees (
  Emp_No VARCHAR(20) PRIMARY KEY,
  Emp_Name VARCHAR(100),
  Branch_Id INT
);

CREATE TABLE express_centers (
  Express_Center_Id INT PRIMARY KEY,
  Express_Center_Name VARCHAR(100) NOT NULL,
  City_Id INT
);

-- CN ranges (digits) recorded for a branch by CommonLogic.AddBook.
CREATE TABLE branch_books (
  Branch_Book_Id INT AUTO_INCREMENT PRIMARY KEY,
  Start_Range BIGINT NOT NULL,
  End_Range BIGINT NOT NULL,
  Branch_Id INT NOT NULL,
  Add_Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The shipper's advice on a CN held at a branch.
CREATE TABLE shipper_advices (
  Shipper_Advice_Id INT AUTO_INCREMENT PRIMARY KEY,
  CN_Number VARCHAR(20) NOT NULL,
  Branch_Id INT NOT NULL,
  Advice VARCHAR(255),
  KEY (CN_Number)
);

-- The branch a (COD) CN is returned to.
CREATE TABLE return_locations (
  CN_Number VARCHAR(20) PRIMARY KEY,
  Return_Location_Id INT NOT NULL
);

-- Update addresses of the Navigator desktop app.
CREATE TABLE nav_desk_update (
  Update_Url VARCHAR(255) NOT NULL
);

-- Packet receive, reference CNs, e-ship

-- CNs received at the branch from riders (RC); CN_Ref '' when the whole CN is received.
-- Is_Synced: copied to the online database (UpdateDataToElroliaDB).
CREATE TABLE packet_receive (
  Receive_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  CN_Number VARCHAR(20) NOT NULL,
  CN_Ref VARCHAR(20) NOT NULL DEFAULT '',
  Branch_Id INT NOT NULL,
  Courier_Id INT,
  Cour_Code VARCHAR(20),
  Cour_Name VARCHAR(100),
  Receive_Type_Id INT,
  Book_Type_Id INT,
  Origin_Id INT,
  Receive_Date DATE NOT NULL,
  Receive_Time TIME NOT NULL,
  Is_Synced TINYINT NOT NULL DEFAULT 0,
  UNIQUE KEY (CN_Number, CN_Ref, Branch_Id)
);

-- Weight and dimensions of a CN measured at the branch.
CREATE TABLE volume_weight (
  CN_Number VARCHAR(20) NOT NULL,
  Branch_Id INT NOT NULL,
  Weight DECIMAL(10,2),
  Length DECIMAL(10,2),
  Width DECIMAL(10,2),
  Height DECIMAL(10,2),
  PRIMARY KEY (CN_Number, Branch_Id)
);

-- Reference CNs (one per piece) of a CN; Is_Generated 0: generated but not yet saved.
CREATE TABLE cn_ref (
  CN_Ref VARCHAR(20) NOT NULL,
  CN_Number VARCHAR(20) NOT NULL,
  Branch_Id INT NOT NULL,
  Is_Generated TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (CN_Ref, Branch_Id),
  KEY (CN_Number)
);

-- Booklets

-- The ways a book type is booked.
CREATE TABLE book_booking_via (
  Booking_Via_Id INT PRIMARY KEY,
  Booking_Via_Name VARCHAR(100) NOT NULL,
  Book_Type_Id INT NOT NULL
);

-- Book_For: whom an order of that book type is for (e.g. Branch, Express).
CREATE TABLE book_order_types (
  Order_Type_Id INT PRIMARY KEY,
  Order_Type_Name VARCHAR(100) NOT NULL,
  Book_Type_Id INT NOT NULL,
  Book_For VARCHAR(20) NOT NULL
);

-- A purchase request of booklets; its booklets are the books_details rows with its Order_Id.
CREATE TABLE books_orders (
  Order_Id INT AUTO_INCREMENT PRIMARY KEY,
  Order_Type_Id INT,
  Order_Date DATE NOT NULL
);

-- The express center a staff member of a city works at.
CREATE TABLE express_staff (
  Staff_Code VARCHAR(20) NOT NULL,
  City_Id INT NOT NULL,
  Express_Center_Id INT NOT NULL,
  PRIMARY KEY (City_Id, Staff_Code)
);

-- Bags, returns, bag arrivals

-- CNs put into a return bag back to their origin (Destination_Id = the CN's origin branch).
-- Is_Printed: the master bag's label is printed, so the bag is closed.
CREATE TABLE return_to_origin (
  Return_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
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
  Is_Printed TINYINT NOT NULL DEFAULT 0,
  UNIQUE KEY (Item_No, Branch_Id),
  KEY (Mbag),
  KEY (Pbag)
);

-- Items (CNs or packet bags) scanned out of an arrived bag: Mbag for a master bag, Pbag for a
-- packet bag.
CREATE TABLE bag_arrival (
  Bag_Arrival_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Mbag VARCHAR(20),
  Pbag VARCHAR(20),
  Item_No VARCHAR(20) NOT NULL,
  Item_Type VARCHAR(2),
  Branch_Id INT NOT NULL,
  Arrival_Date DATE,
  Arrival_Time TIME,
  UNIQUE KEY (Item_No, Branch_Id),
  KEY (Mbag),
  KEY (Pbag)
);

-- Gatepasses, van time in / out

-- Van routes of gatepasses and their stations in running order.
CREATE TABLE van_routes (
  Route_Id INT PRIMARY KEY,
  Route_Name VARCHAR(100) NOT NULL,
  Branch_Id INT
);

CREATE TABLE van_route_stations (
  Route_Id INT NOT NULL,
  Station_Id INT NOT NULL,
  Seq_No INT NOT NULL DEFAULT 0,
  PRIMARY KEY (Route_Id, Station_Id)
);

-- NOCR: van trips without a gatepass, with their time out and in.
CREATE TABLE nocr_trips (
  Trans_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Branch_Id INT NOT NULL,
  Van_No VARCHAR(20),
  Route_Id INT,
  Trans_Date DATE,
  Time_Out DATETIME,
  Time_In DATETIME,
  User_Id INT
);

-- Times out / in of a gatepass's van recorded at a station from the mobile app.
CREATE TABLE gatepass_mobile_in_out (
  Mobile_In_Out_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  Trans_Id BIGINT NOT NULL,
  Branch_Id INT NOT NULL,
  Station_Id INT,
  Time_Out DATETIME,
  Time_In DATETIME,
  User_Id INT,
  KEY (Trans_Id, Branch_Id)
);

-- Van loading, transfer, airport, van arrival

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

-- Local routes

CREATE TABLE local_area_types (
  Area_Type_Id INT AUTO_INCREMENT PRIMARY KEY,
  Area_Type_Name VARCHAR(50) NOT NULL
);

CREATE TABLE local_route_categories (
  Route_Category_Id INT AUTO_INCREMENT PRIMARY KEY,
  Route_Category_Name VARCHAR(50) NOT NULL
);

CREATE TABLE local_route_types (
  Route_Type_Id INT AUTO_INCREMENT PRIMARY KEY,
  Route_Type_Name VARCHAR(50) NOT NULL
);

-- Master routes of a station's hub; Route_Head_Code is numbered 1, 2, ... per station and hub.
CREATE TABLE local_route_head (
  Local_Route_Head_Id INT AUTO_INCREMENT PRIMARY KEY,
  Route_Head_Code INT NOT NULL,
  Route_Head_Name VARCHAR(100) NOT NULL,
  Station_Id INT UNSIGNED NOT NULL,
  Hub_Id INT UNSIGNED NOT NULL,
  Is_Active TINYINT(1) NOT NULL DEFAULT 1,
  UNIQUE KEY (Station_Id, Hub_Id, Route_Head_Code)
);

-- Child routes of a master route; Local_Route_Details_Code is numbered 1, 2, ... per hub.
CREATE TABLE local_route_details (
  Local_Route_Details_Id INT AUTO_INCREMENT PRIMARY KEY,
  Local_Route_Details_Code INT NOT NULL,
  Local_Route_Head_Id INT NOT NULL,
  Route_Details_Name VARCHAR(100) NOT NULL,
  Branch_Id INT UNSIGNED NOT NULL,
  Hub_Id INT UNSIGNED NOT NULL,
  Is_Active TINYINT(1) NOT NULL DEFAULT 1,
  UNIQUE KEY (Hub_Id, Local_Route_Details_Code),
  KEY (Local_Route_Head_Id)
);

-- Areas a child route covers.
CREATE TABLE local_areas (
  Local_Area_Id INT AUTO_INCREMENT PRIMARY KEY,
  Local_Route_Details_Id INT NOT NULL,
  Area_Name VARCHAR(100) NOT NULL,
  KEY (Local_Route_Details_Id)
);

-- Riders (leopards) assigned to child routes: one row per employee and route, re-activated
-- rather than added again.
CREATE TABLE local_route_assign (
  Local_Route_Assign_Id INT AUTO_INCREMENT PRIMARY KEY,
  Emp_No INT UNSIGNED NOT NULL,
  Emp_Name VARCHAR(100) NOT NULL,
  Is_Active TINYINT(1) NOT NULL DEFAULT 1,
  Local_Route_Head_Id INT NOT NULL,
  Local_Route_Details_Id INT NOT NULL,
  Branch_Id INT NOT NULL,
  Hub_Id INT NOT NULL,
  UNIQUE KEY (Local_Route_Details_Id, Emp_No),
  KEY (Emp_No)
);

-- Incidents, images

CREATE TABLE incident_types (
  Incident_Type_Id INT AUTO_INCREMENT PRIMARY KEY,
  Incident_Type_Name VARCHAR(100) NOT NULL
);

-- An incident noted on a CN (or a bag) at a branch.
CREATE TABLE incidents (
  Incident_Id BIGINT AUTO_INCREMENT PRIMARY KEY,
  CN_Number VARCHAR(20) NOT NULL,
  Branch_Id INT NOT NULL,
  Incident_Type_Id INT NOT NULL,
  Remarks VARCHAR(500),
  User_Id INT,
  Incident_Date DATE NOT NULL,
  Incident_Time TIME NOT NULL,
  KEY (CN_Number, Branch_Id),
  KEY (Incident_Date)
);

-- Images of the incidents of a CN at a branch.
CREATE TABLE incident_images (
  Image_Id INT AUTO_INCREMENT PRIMARY KEY,
  CN_Number VARCHAR(20) NOT NULL,
  Branch_Id INT NOT NULL,
  Image MEDIUMBLOB NOT NULL,
  KEY (CN_Number, Branch_Id)
);
