CREATE TABLE student (Id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, age INT NOT NULL, institute_name TEXT, subjects TEXT,
  address TEXT, contact_num TEXT, user TEXT, password TEXT, class_num TEXT);
CREATE TABLE teacher1 (Id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, age_ INT NOT NULL, last_degree TEXT, subjects TEXT,
  locations TEXT, dues_in_range TEXT, conatct_num TEXT, user TEXT, password TEXT, selection INT, Sid INT REFERENCES student (Id),
  send INT, date TEXT);
CREATE TABLE admin (Id TEXT PRIMARY KEY, password TEXT);
