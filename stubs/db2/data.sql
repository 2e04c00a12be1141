-- Sample rows for the receipt database stand-in, to try the program with.
insert into sldblib.ga02dp values
    ('HANM', 'P001', 'INS01', 'PA0011300', 'Biopsy', 'Tissue biopsy'),
    ('HANM', 'P002', 'INS02', 'PA0022500', 'Cytology', 'Cervical cytology'),
    ('HAN1', '', 'B01', '51', 'Seoul office', ''),
    ('HAN1', '', 'B02', '62', 'Busan office', '');
insert into sldblib.accusl10 values ('H001', 'Hanbit Clinic'), ('H002', 'Sarang Hospital');
insert into sldblib.aksawp values ('K', 'S01', 'Kim Minsu'), ('K', 'S02', 'Lee Jiyoung');
insert into sldblib.gc01mp (c01jsdt, c01jsno, c01gscd, c01bscd, c01cucd, c01sano, c01stcd, c01dfyn, c01tyno) values
    ('20261210', '00101', 'PA001', 'B01', 'H001', 'S01', '11344', 'N', null),
    ('20261210', '00102', 'PA002', 'B02', 'H002', 'S02', '11344', 'N', 'R2'),
    ('20261211', '00201', 'PA001', 'B01', 'H002', 'S01', '11344', 'N', null),
    ('20261211', '00202', 'PA002', 'B01', 'H001', 'S02', '11000', 'N', null);
insert into sldblib.gb01mp values
    ('20261210', '00101', 'Park Soyeon', 'QzAwMDEyMw==', '800101', '2000000', 'F', '46', 'B01'),
    ('20261210', '00102', 'Choi Jun', 'QzAwMDQ1Ng==', '751231', '1000000', 'M', '50', 'B02'),
    ('20261211', '00201', 'Jung Hana', 'QzAwMDc4OQ==', '900505', '', ' ', '36', 'B01'),
    ('20261211', '00202', 'Kang Yuri', 'QzAwMTAxMQ==', '850303', '2000000', 'F', '41', 'B01');
