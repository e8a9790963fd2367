-- Sample data for trying the example by hand (db/start.sh loads it into both databases):
-- user admin / Admin12345 with a Navigator role in Karachi; the tests clear and fill their own tables.
INSERT INTO cities (City_Id, City_Name, Zone) VALUES (1, 'Karachi', 'South'), (2, 'Lahore', 'North');
INSERT INTO branches (Branch_Id, Branch_Name, Barcode, City_Id, Zone) VALUES (1, 'Karachi', 'KH', 1, 'South'), (2, 'Lahore', 'LH', 2, 'North');
INSERT INTO apps (App_Id, App_Name) VALUES (1, 'Navigator'), (3, 'Debriefing');
INSERT INTO roles (Role_Id, Role_Name, Role_Type, App_Id) VALUES (1, 'Admin', 'A', 1), (2, 'Debriefer', 'U', 3);
INSERT INTO menus (Menu_Id, Menu_Name, App_Id) VALUES (1, 'Packet Receive', 1), (2, 'Bagging', 1);
INSERT INTO role_menus (Role_Id, Menu_Id) VALUES (1, 1), (1, 2);
INSERT INTO users (User_Id, User_Name, User_Password, User_Email, User_Employee_no, User_Type, City_Id, Other_City_Ids)
  VALUES (1, 'admin', SHA2('Admin12345', 256), 'admin@example.com', '1001', 'L', 1, '2');
INSERT INTO user_roles (User_Id, Role_Id, App_Id) VALUES (1, 1, 1);
INSERT INTO nav_pincode (Pincode) VALUES ('123456');
