Stand-in for the promotion feed server, served by python3 -m http.server. One card a line, eight fields split by a bar: id, Android link, iOS link, image, icon, three lines of text.
1|https://play.example/this-game|https://apps.example/this-game|http://127.0.0.1:8000/blank.png|http://127.0.0.1:8000/blank.png|This game|Not shown|Its own card
2|https://play.example/sea-pilot|https://apps.example/sea-pilot|http://127.0.0.1:8000/blank.png|http://127.0.0.1:8000/blank.png|Sea Pilot|Land on water|Free to play
3|https://play.example/hill-climb|https://apps.example/hill-climb|http://127.0.0.1:8000/blank.png|http://127.0.0.1:8000/blank.png|Hill Climb|Reach the top|Free
4|https://play.example/night-race|https://apps.example/night-race|http://127.0.0.1:8000/blank.png|http://127.0.0.1:8000/blank.png|Night Race|Drive by night|Free
