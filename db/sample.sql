-- Nội dung mẫu mà các câu hỏi của thư viện được dựng từ đó.

-- Câu hỏi điều chỉnh IQ: G - câu Giải, N - câu Nhận biết, S - câu Sai.
INSERT INTO tbFixIQ (Content, FileName, NAnswers, TypeQ, TrueQ, IQType, IQLevel, Hint) VALUES
('Một người đi bộ 4 km mất 1 giờ. Hỏi đi 10 km mất bao lâu?', 'fix_g01.jpg', 4, 1, 3, 'G', 90, 'Vận tốc không đổi: 10 : 4 = 2,5 giờ.'),
('Tìm số tiếp theo của dãy: 2, 6, 12, 20, 30, ...', 'fix_g02.jpg', 4, 1, 2, 'G', 105, 'Hiệu hai số liền nhau tăng dần 4, 6, 8, 10, 12.'),
('Một bể nước có hai vòi, vòi thứ nhất chảy đầy bể trong 3 giờ, vòi thứ hai trong 6 giờ. Mở cả hai vòi thì bao lâu đầy bể?', 'fix_g03.jpg', 4, 1, 1, 'g', 120, 'Mỗi giờ hai vòi chảy được 1/3 + 1/6 = 1/2 bể.'),
('Hình nào trong bốn hình dưới đây có số cạnh nhiều nhất?', 'fix_n01.jpg', 4, 2, 4, 'N', 85, 'Đếm số cạnh của từng hình.'),
('Quan sát hình và cho biết có bao nhiêu hình tam giác.', 'fix_n02.jpg', 4, 2, 2, 'n', 110, 'Đếm cả các tam giác lớn ghép từ nhiều tam giác nhỏ.'),
('Hình nào là hình ảnh của hình đã cho khi soi qua gương?', 'fix_n03.jpg', 4, 2, 3, 'N', 125, 'Trong gương bên trái và bên phải đổi chỗ cho nhau.'),
('Câu nào sau đây sai: "Mọi hình vuông đều là hình chữ nhật"?', 'fix_s01.jpg', 2, 3, 2, 'S', 95, 'Hình vuông là hình chữ nhật có bốn cạnh bằng nhau.'),
('Phép tính nào dưới đây sai: 12 x 12 = 144; 15 x 15 = 225; 13 x 13 = 179?', 'fix_s02.jpg', 3, 3, 3, 'S', 100, '13 x 13 = 169.'),
('Trong các câu sau, câu nào sai: "Mặt trời mọc ở hướng Tây"?', 'fix_s03.jpg', 2, 3, 1, 's', 80, 'Mặt trời mọc ở hướng Đông.');

-- Hình hình học: Type 1 - đường thẳng, loại khác - vòng tròn. DapSo là ký tự của hình đúng.
INSERT INTO tbGeoID (ID, FileName, Loai, Type, DapSo) VALUES
(1, 'geo_line01.jpg', 'Đường thẳng', 1, 'B'),
(2, 'geo_line02.jpg', 'Đường thẳng', 1, 'D'),
(3, 'geo_line03.jpg', 'Đường thẳng', 1, 'A'),
(4, 'geo_circle01.jpg', 'Vòng tròn', 2, 'C'),
(5, 'geo_circle02.jpg', 'Vòng tròn', 2, 'A'),
(6, 'geo_circle03.jpg', 'Vòng tròn', 2, 'D');
